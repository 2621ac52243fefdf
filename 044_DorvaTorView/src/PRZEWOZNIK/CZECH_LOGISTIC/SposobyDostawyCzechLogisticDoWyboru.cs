using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.View.PRZEWOZNIK.CZECH_LOGISTIC
{
    /// <summary>
    /// Delivery methods wrapped for the pick window; the chosen entry's Obiekt is the delivery method.
    /// </summary>
    public static class SposobyDostawyCzechLogisticDoWyboru
    {
        /// <summary>
        /// Shows each method by its name.
        /// </summary>
        public static List<ObiektDoWyboru> JakoObiektyDoWyboru(this IEnumerable<SposobDostawyCzechLogistic> sposoby)
        {
            return sposoby.Select(x => new ObiektDoWyboru(x, x.Nazwa)).ToList();
        }

        /// <summary>
        /// Shows each method with its code, name and parcel type, so entries with the same name can be told apart.
        /// </summary>
        public static List<ObiektDoWyboru> JakoObiektyDoWyboruZPelnymiDanymi(this IEnumerable<SposobDostawyCzechLogistic> sposoby)
        {
            return sposoby.Select(x => new ObiektDoWyboru(x, x.Kod + " - " + x.Nazwa + " (" + x.Typ + ")")).ToList();
        }

        /// <summary>
        /// Each method as its code and name, for mapping a document's text onto a method.
        /// </summary>
        public static List<KodNazwa> JakoKodNazwa(this IEnumerable<SposobDostawyCzechLogistic> sposoby)
        {
            return sposoby.Select(x => new KodNazwa(x.Kod, x.Nazwa)).ToList();
        }
    }
}

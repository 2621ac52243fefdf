/*
 * Keeps shared argument objects for notifications whose names mostly begin with Nazwa, Kultura or
 * Czy, each built once by the static initialiser and reused by whatever raises the event.
 */
using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Shared PropertyChangedEventArgs, one per notified property name, so a notification does not
    /// allocate new event args each time. The field name is the property name.
    /// </summary>
    internal static class PropName
    {
        /// <summary>
        /// Each string repeats its field name exactly, so a notification can be matched to its
        /// property by name; changing one without the other breaks that match for listeners.
        /// </summary>
        public static readonly PropertyChangedEventArgs CzyDataNiestandardowa = new PropertyChangedEventArgs("CzyDataNiestandardowa");
        public static readonly PropertyChangedEventArgs CzyKwotaNiestandardowa = new PropertyChangedEventArgs("CzyKwotaNiestandardowa");
        public static readonly PropertyChangedEventArgs FormatDaty = new PropertyChangedEventArgs("FormatDaty");
        public static readonly PropertyChangedEventArgs IdSzablonu = new PropertyChangedEventArgs("IdSzablonu");
        /// <summary>
        /// KulturaDaty and KulturaKwoty are separate names; raising one does not tell a listener
        /// that the other changed.
        /// </summary>
        public static readonly PropertyChangedEventArgs KulturaDaty = new PropertyChangedEventArgs("KulturaDaty");
        public static readonly PropertyChangedEventArgs KulturaKwoty = new PropertyChangedEventArgs("KulturaKwoty");
        public static readonly PropertyChangedEventArgs NazwaData = new PropertyChangedEventArgs("NazwaData");
        public static readonly PropertyChangedEventArgs NazwaKwota = new PropertyChangedEventArgs("NazwaKwota");
        public static readonly PropertyChangedEventArgs NazwaLp = new PropertyChangedEventArgs("NazwaLp");
        public static readonly PropertyChangedEventArgs NazwaNumerListu = new PropertyChangedEventArgs("NazwaNumerListu");
        public static readonly PropertyChangedEventArgs NazwaRef = new PropertyChangedEventArgs("NazwaRef");
        public static readonly PropertyChangedEventArgs NazwaSzablonu = new PropertyChangedEventArgs("NazwaSzablonu");
    }
}

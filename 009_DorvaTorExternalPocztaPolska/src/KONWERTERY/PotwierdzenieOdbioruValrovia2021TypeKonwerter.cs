/*
 * Maps the model valrovia 2021 receipt-confirmation settings onto the service type, treating a
 * zero count as no confirmation at all.
 */
using System.Xml.Schema;
using System.Xml.Serialization;
using DorvaTor.External.PocztaPolska.ENadawcaService;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    /// <summary>
    /// Konwerter potwierdzenia odbioru dla przesylki valrovia 2021
    /// </summary>
    public static class PotwierdzenieOdbioruValrovia2021TypeKonwerter
    {
        public static potwierdzenieOdbioruValrovia2021Type Konwertuj(
            PotwierdzenieOdbioruValrovia2021Type input)
        {
            // Input must not be null. A count of 0 yields null, which leaves potwierdzenieOdbioru
            // empty on the parent parcel built in Valrovia2021TypeKonwerter.
            if(input.Ilosc == 0)
            {
                return null;
            }
            return new potwierdzenieOdbioruValrovia2021Type
            {
                ilosc = input.Ilosc,
                sposobPotwierdzeniaOdbioru = SposobPrzekazaniaPotwierdzeniaOdbioruValrovia2021EnumKonwerter.Konwertuj(input.Sposob)
            };
        }
    }
}

/*
 * Translates an internal export method into the external provider descriptor that a shipment
 * request carries. Seven methods are supported, each returning a new Provider with a fixed id,
 * display name and type code. Any other method value throws InvalidOperationException, which
 * aborts the shipment request conversion that calls this.
 */
using DorvaTor.External.Eurohermes.MODEL;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.External.Eurohermes.KONWERTERY
{
    public class ProviderKonwerter
    {
        public static Provider Konwertuj(MetodaEksportuEnum metoda)
        {      
            // The ids are not consecutive: the six main methods use 1 to 6 and DHL Retour uses 11.
            if (metoda == MetodaEksportuEnum.EurohermesDhl)
            {
                return new Provider
                {
                    id = 1,
                    name = "DHL",
                    type = "DHL"
                };
            }
            else if (metoda == MetodaEksportuEnum.EurohermesRoyalMail24Tracked)
            {
                return new Provider
                {
                    id = 2,
                    name = "Royal Mail 24 Tracked",
                    type = "RML24T"
                };
            }
            else if (metoda == MetodaEksportuEnum.EurohermesRoyalMail48Tracked)
            {
                return new Provider
                {
                    id = 3,
                    name = "Royal Mail 48 Tracked",
                    type = "RML48T"
                };
            }
            else if (metoda == MetodaEksportuEnum.EurohermesRoyalMail24)
            {
                return new Provider
                {
                    id = 4,
                    name = "Royal Mail 24",
                    type = "RML24"
                };
            }
            else if (metoda == MetodaEksportuEnum.EurohermesRoyalMail48)
            {
                return new Provider
                {
                    id = 5,
                    name = "Royal Mail 48",
                    type = "RML48"
                };
            }
            else if (metoda == MetodaEksportuEnum.EurohermesB2CEurope)
            {
                return new Provider
                {
                    id = 6,
                    name = "B2CEurope",
                    type = "B2C"
                };
            }
            else if (metoda == MetodaEksportuEnum.EurohermesDhlRetour)
            {
                // This entry shares the type code "DHL" with the plain DHL entry above, so in the
                // returned Provider only id 11 and the name tell the two apart.
                return new Provider
                {
                    id = 11,
                    name = "DHL Retour",
                    type = "DHL"
                };
            }
            else
            {
                // A new MetodaEksportuEnum member needs its own branch here, or it fails at
                // runtime rather than at compile time.
                throw new System.InvalidOperationException($"Nie wspierana konwersja metody {metoda} na przewoźnika Eurohermes");
            }
        }
    }
}

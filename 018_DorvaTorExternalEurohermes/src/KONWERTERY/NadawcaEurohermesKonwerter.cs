/*
 * Builds the internal NadawcaEurohermes from the external Shipper. It maps the shipper's type text
 * to the contractor enum and converts the nested address, contact and bank details with their own
 * converters.
 */
using DorvaTor.Model.PRZEWOZNIK.EUROHERMES;

namespace DorvaTor.External.Eurohermes.KONWERTERY
{
    public class NadawcaEurohermesKonwerter
    {
        public static NadawcaEurohermes Konwertuj(MODEL.Shipper shipper)
        {
            var result = new NadawcaEurohermes();

            result.NazwaFirmy = shipper.companyName;

            // Matching is exact and case-sensitive, so "Person", null or any other text falls
            // through to Nieznany.
            if (shipper.type == "person")
            {
                result.Typ = Model.PRZEWOZNIK.EUROHERMES.ENUMS.TypKontrahentaEurohermes.Osoba;
            }
            else if (shipper.type == "company")
            {
                result.Typ = Model.PRZEWOZNIK.EUROHERMES.ENUMS.TypKontrahentaEurohermes.Firma;
            }
            else
            {
                result.Typ = Model.PRZEWOZNIK.EUROHERMES.ENUMS.TypKontrahentaEurohermes.Nieznany;
            }

            result.Adres = AdresEurohermesKonwerter.Konwertuj(shipper.identityAddress);
            result.Kontakt = KontaktEurohermesKonwerter.Konwertuj(shipper.identityCommunication);
            // Nulls in the contact and bank details survive, while the address overload turns them
            // into empty strings.
            result.KontoBankowe = KontoBankoweEurohermesKonwerter.Konwertuj(shipper.identityBank);

            return result;
        }
    }
}

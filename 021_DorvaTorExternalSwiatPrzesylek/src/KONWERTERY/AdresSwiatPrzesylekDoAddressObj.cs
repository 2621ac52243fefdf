/*
 * Copies an AdresSwiatPrzesylek field by field into an API.Common.AddressObj and returns null for
 * a null address. Its field pairings match ListSwiatPrzesylekKonwerter.GetAdress, so both produce
 * the same AddressObj for one address.
 */
using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK;
using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK.ENUMS;
using DorvaTor.ModelSTD.LOGER;

namespace DorvaTor.External.SwiatPrzesylek.KONWERTERY
{
    class AdresSwiatPrzesylekDoAddressObj
    {

        public static API.Common.AddressObj Konwertuj(AdresSwiatPrzesylek adresa)
        {
            if (adresa == null)
            {
                return null;
            }

            return new API.Common.AddressObj()
            {
                company = adresa.NazwaFirmy,
                name = adresa.Nazwisko,
                email = adresa.Email,
                tel = adresa.Telefon,
                country = adresa.KodKraju,
                zip_code = adresa.KodPocztowy,
                city = adresa.Miejscowosc,
                address_line_1 = adresa.Linia1,
                address_line_2 = adresa.Linia2

            };
        }
    }
}

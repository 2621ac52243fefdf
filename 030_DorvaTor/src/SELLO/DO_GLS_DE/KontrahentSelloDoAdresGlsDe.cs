/*
 * Maps a searched Sello contractor onto a GLS Germany address field by field. The company name
 * goes to Nazwa1, the person name to the contact person and the address line to Ulica1, with email
 * and phone copied unchanged.
 */
using DorvaTor.Model.PRZEWOZNIK.GLS_DE;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.DO_GLS_DE
{
    class KontrahentSelloDoAdresGlsDe
    {
        public static AdresGlsDe Konwertuj(WyszukiwanyKontrahentSello kontrahent)
        {
            var adres = new AdresGlsDe
            {
                Nazwa1 = kontrahent.NazwaFirmy,
                OsKontaktowa = kontrahent.Nazwa,
                Ulica1 = kontrahent.Adres,
                KodKraju = kontrahent.KodKraju,
                KodPocztowy = kontrahent.KodPocztowy,
                Miasto = kontrahent.Miejscowosc,
                Email = kontrahent.Email,
                Telefon = kontrahent.Telefon,
            };
            return adres;
        }
    }
}

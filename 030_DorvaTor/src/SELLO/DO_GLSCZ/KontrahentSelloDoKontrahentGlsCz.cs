/*
 * Maps a WyszukiwanyKontrahentSello contractor onto a new KontrahentGlsCz field by field: company
 * name, country code, postal code, city, address, email and phone. Kontakt is left unset.
 */
using DorvaTor.Model.PRZEWOZNIK.GLS_CZ;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.DO_GLSCZ
{
    internal class KontrahentSelloDoKontrahentGlsCz
    {
        public static KontrahentGlsCz Konwertuj(WyszukiwanyKontrahentSello kontrahent)
        {
            return new KontrahentGlsCz
            {
                Nazwa = kontrahent.NazwaFirmy,
                Kraj = kontrahent.KodKraju,
                KodPocztowy = kontrahent.KodPocztowy,
                Miasto = kontrahent.Miejscowosc,
                Adres = kontrahent.Adres,
                Email = kontrahent.Email,
                Telefon = kontrahent.Telefon
            };
        }
    }
}

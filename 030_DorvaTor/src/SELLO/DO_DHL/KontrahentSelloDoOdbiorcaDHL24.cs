/*
 * Maps a contractor record found in Sello into a DHL24 party, with the company name going to Nazwa
 * and the person name to Nazwisko. House and flat numbers are left empty, so the full street
 * address travels in Ulica.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.DO_DHL
{
    internal class KontrahentSelloDoOdbiorcaDHL24
    {
        public static KontrahentDhl24 Konwertuj(WyszukiwanyKontrahentSello kontrahent)
        {
            return new KontrahentDhl24
            {
                Nazwa = kontrahent.NazwaFirmy,
                Nazwisko = kontrahent.Nazwa,
                KodKraju = kontrahent.KodKraju,
                KodPocztowy = kontrahent.KodPocztowy,
                Miasto = kontrahent.Miejscowosc,
                Ulica = kontrahent.Adres,
                NumerDomu = string.Empty,
                NumerLokalu = string.Empty,
                Email = kontrahent.Email,
                Telefon = kontrahent.Telefon
            };
        }
    }
}

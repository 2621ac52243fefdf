/*
 * Maps a found contractor onto a Patron location field by field. KodPanstwa becomes the country
 * code, Miejscowosc the city and Ulica the street name, while Nazwa and Nazwisko are copied
 * unchanged into separate fields.
 */
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE;
using DorvaTor.SUBIEKT_NEXO.MODEL;

namespace DorvaTor.SUBIEKT_NEXO.DO_PATRON
{
    class WyszukanyKontrahentSubiektNexoDoOdbiorcaPatronService
    {
        public static LokacjaPatron Konwertuj(WyszukanyKontrahentSubiektNexo kontrahent)
        {
            return new LokacjaPatron
            {
                Nazwa = kontrahent.Nazwa,
                Email = kontrahent.Email,
               KodKraju = kontrahent.KodPanstwa,
               KodPocztowy = kontrahent.KodPocztowy,
               Miasto = kontrahent.Miejscowosc,
               NazwaUlicy = kontrahent.Ulica,
               Nazwisko = kontrahent.Nazwisko,
               NumerDomu = kontrahent.NumerDomu,
               NumerLokalu = kontrahent.NumerLokalu,
               Telefon = kontrahent.Telefon
            };
        }
    }
}

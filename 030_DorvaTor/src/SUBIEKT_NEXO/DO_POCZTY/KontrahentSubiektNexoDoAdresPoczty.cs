/*
 * Copies the fields of a found contractor record into a new postal address, mapping NazwaSkrocona
 * to Nazwa and Nazwa to Nazwa2.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.SUBIEKT_NEXO.MODEL;

namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY
{
    internal class KontrahentSubiektNexoDoAdresPoczty
    {
        public static AdresPoczty Konwertuj(WyszukanyKontrahentSubiektNexo kontrahent)
        {
            // OsobaKontaktowa joins the first and last name with a space, so two null or empty
            // parts give a single space rather than an empty string.
            return new AdresPoczty
            {
                Nazwa = kontrahent.NazwaSkrocona,
                Nazwa2 = kontrahent.Nazwa,
                Ulica = kontrahent.Ulica,
                NumerDomu = kontrahent.NumerDomu,
                NumerLokalu = kontrahent.NumerLokalu,
                Miejscowosc = kontrahent.Miejscowosc,
                KodPocztowy = kontrahent.KodPocztowy,
                Kraj = kontrahent.Panstwo,
                Telefon = kontrahent.Telefon,
                Email = kontrahent.Email,
                OsobaKontaktowa = $"{kontrahent.Imie} {kontrahent.Nazwisko}"
            };
        }
    }
}

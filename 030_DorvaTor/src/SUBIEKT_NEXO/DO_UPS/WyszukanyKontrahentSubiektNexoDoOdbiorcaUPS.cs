/*
 * Builds a recipient from a contractor search result, copying name, contact and address fields one
 * to one with no settings defaults.
 */
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.SUBIEKT_NEXO.MODEL;

namespace DorvaTor.SUBIEKT_NEXO.DO_UPS
{
    class WyszukanyKontrahentSubiektNexoDoOdbiorcaUPS
    {
        public static OdbiorcaUps Konwertuj(WyszukanyKontrahentSubiektNexo kontrahent)
        {
            OdbiorcaUps odbiorca = new OdbiorcaUps();
            odbiorca.Nazwa = kontrahent.Nazwa;
            odbiorca.Email = kontrahent.Email;
            odbiorca.Telefon = kontrahent.Telefon;
            odbiorca.Nazwisko = kontrahent.Nazwisko;


            odbiorca.Adres = new AdresUps();
            odbiorca.Adres.KodPocztowy = kontrahent.KodPocztowy;
            odbiorca.Adres.KodKraju = kontrahent.KodPanstwa;
            odbiorca.Adres.Miasto = kontrahent.Miejscowosc;


            // A flat number that is not blank is appended after " m. "; e.g. Lipowa, 5, 3 gives
            // "Lipowa 5 m. 3", and Lipowa, 5, empty gives "Lipowa 5".
            odbiorca.Adres.Linia1 = $"{kontrahent.Ulica} {kontrahent.NumerDomu}";
            if (!string.IsNullOrWhiteSpace(kontrahent.NumerLokalu)) odbiorca.Adres.Linia1 += $" m. {kontrahent.NumerLokalu}";

            return odbiorca;
        }
    }
}

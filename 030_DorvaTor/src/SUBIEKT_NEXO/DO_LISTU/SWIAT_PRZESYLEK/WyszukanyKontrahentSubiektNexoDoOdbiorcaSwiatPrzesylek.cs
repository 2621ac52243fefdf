/*
 * Builds a Świat Przesyłek recipient address from a found Subiekt nexo contractor. It folds the
 * street, house number and flat number into one address line and joins the first and last names
 * into one person field.
 */
using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK;
using DorvaTor.SUBIEKT_NEXO.MODEL;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.SWIAT_PRZESYLEK
{
    class WyszukanyKontrahentSubiektNexoDoOdbiorcaSwiatPrzesylek
    {
        public static AdresSwiatPrzesylek Konwertuj(WyszukanyKontrahentSubiektNexo kontrahent)
        {
            AdresSwiatPrzesylek odbiorca = new AdresSwiatPrzesylek();
            odbiorca.NazwaFirmy = kontrahent.Nazwa;
            odbiorca.Email = kontrahent.Email;
            odbiorca.KodKraju = kontrahent.KodPanstwa;
            odbiorca.KodPocztowy = kontrahent.KodPocztowy;
            // For example, street "Lipowa", house "5" and flat "2" give "Lipowa 5 m. 2"; a blank
            // or whitespace flat number adds nothing.
            odbiorca.Linia1 = kontrahent.Ulica + " " + kontrahent.NumerDomu;
            if (!string.IsNullOrWhiteSpace(kontrahent.NumerLokalu))
                odbiorca.Linia1 += " m. " + kontrahent.NumerLokalu;
            odbiorca.Miejscowosc = kontrahent.Miejscowosc;
            // If both names are null or empty, this still yields a single space.
            odbiorca.Nazwisko = kontrahent.Imie + " " + kontrahent.Nazwisko;
            odbiorca.Telefon = kontrahent.Telefon;
            return odbiorca;
        }
    }
}

/*
 * Converts a Subiekt GT contractor into an Apaczka party record by copying its name, contact data,
 * postal code and city, building one address line from street, house and optional flat, and
 * filling a new country object with code and name.
 */
using DorvaTor.External.Apaczka;
using DorvaTor.Model.APACZKA;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT.DO_APACZKA
{
    internal class KontrahentSubiektGtDoOdbiorcaApaczka
    {
        public static KontrahentApaczka Konwertuj(KontrahentSubiektGT kontrahent)
        {
            KontrahentApaczka wynik = new KontrahentApaczka();
            wynik.Nazwa = kontrahent.Adres.NazwaPelna;
            wynik.Adres1 = kontrahent.Adres.Ulica + " " + kontrahent.Adres.NumerDomu;
            // With street "Lipowa", house "5" and flat "3", Adres1 becomes "Lipowa 5 m. 3"; a
            // blank or whitespace flat leaves "Lipowa 5".
            if (!string.IsNullOrWhiteSpace(kontrahent.Adres.NumerLokalu))
                wynik.Adres1 += " m. " + kontrahent.Adres.NumerLokalu;
            wynik.Email = kontrahent.Email;
            wynik.KodPocztowy = kontrahent.Adres.KodPocztowy;
            wynik.Miejscowosc = kontrahent.Adres.Miasto;
            wynik.Telefon = kontrahent.Telefon;
            wynik.Kraj = new KrajApaczka();
            wynik.Kraj.Kod = kontrahent.Adres.KodKraju;
            wynik.Kraj.Nazwa = kontrahent.Adres.NazwaKraju;
            return wynik;
        }
    }
}

using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT.DO_PATRONSERVICE
{
    /// <summary>
    /// Copies a customer's address and contact data into a Patron Service location; a customer with a NIP is a company, and the surname field, which must not be empty, gets a dot as in the document converter.
    /// </summary>
    class KontrahentSubiektGtDoOdbiorcaPatronService
    {
        public static LokacjaPatron Konwertuj(KontrahentSubiektGT kontrahent)
        {
            LokacjaPatron wynik = new LokacjaPatron();
            wynik.CzyFirma = !string.IsNullOrWhiteSpace(kontrahent.NIP);
            wynik.Nazwa = kontrahent.Adres.Nazwa;
            wynik.Nazwisko = ".";
            wynik.KodKraju = kontrahent.Adres.KodKraju;
            wynik.KodPocztowy = kontrahent.Adres.KodPocztowy;
            wynik.Miasto = kontrahent.Adres.Miasto;
            wynik.NazwaUlicy = kontrahent.Adres.Ulica;
            wynik.NumerDomu = kontrahent.Adres.NumerDomu;
            wynik.NumerLokalu = kontrahent.Adres.NumerLokalu;
            wynik.Telefon = kontrahent.Telefon;
            wynik.Email = kontrahent.Email;
            return wynik;
        }
    }
}

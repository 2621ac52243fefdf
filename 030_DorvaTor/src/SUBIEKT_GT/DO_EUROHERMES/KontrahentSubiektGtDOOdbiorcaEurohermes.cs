using DorvaTor.Model.PRZEWOZNIK.EUROHERMES;
using DorvaTor.Model.PRZEWOZNIK.EUROHERMES.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT.DO_EUROHERMES
{
    /// <summary>
    /// Copies a customer's address and contact data into a Eurohermes recipient; a customer with a
    /// NIP is a company, any other a person. House and flat number go in one street number.
    /// </summary>
    class KontrahentSubiektGtDOOdbiorcaEurohermes
    {
        public static OdbiorcaEurohermes Konwertuj(KontrahentSubiektGT kontrahent)
        {
            OdbiorcaEurohermes wynik = new OdbiorcaEurohermes();
            wynik.NazwaFirmy = kontrahent.Adres.Nazwa;
            wynik.Typ = string.IsNullOrWhiteSpace(kontrahent.NIP) ? TypKontrahentaEurohermes.Osoba : TypKontrahentaEurohermes.Firma;

            wynik.Adres = new AdresEurohermes();
            wynik.Adres.NazwaUlicy = kontrahent.Adres.Ulica;
            wynik.Adres.NumerUlicy = string.IsNullOrWhiteSpace(kontrahent.Adres.NumerLokalu)
                ? kontrahent.Adres.NumerDomu
                : kontrahent.Adres.NumerDomu + "/" + kontrahent.Adres.NumerLokalu;
            wynik.Adres.KodPocztowy = kontrahent.Adres.KodPocztowy;
            wynik.Adres.Miejscowosc = kontrahent.Adres.Miasto;
            wynik.Adres.KodKraju = kontrahent.Adres.KodKraju;

            wynik.Kontakt = new KontaktEurohermes();
            wynik.Kontakt.Telefon = kontrahent.Telefon;
            wynik.Kontakt.Email = kontrahent.Email;

            return wynik;
        }
    }
}

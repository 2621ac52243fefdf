using DorvaTor.Model.PRZEWOZNIK.OMNISELL;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT.DO_OMNISELL
{
    /// <summary>
    /// Copies a customer's address and contact data into an Omnisell recipient; a customer with a NIP is a company.
    /// </summary>
    class KontrahentSubiektGtDoOdbiorcaOmnisell
    {
        public static OdbiorcaOmnisell Konwertuj(KontrahentSubiektGT kontrahent)
        {
            OdbiorcaOmnisell wynik = new OdbiorcaOmnisell();
            wynik.CzyFirma = !string.IsNullOrWhiteSpace(kontrahent.NIP);
            wynik.NazwaFirmy = kontrahent.Adres.Nazwa;
            wynik.KodKraju = kontrahent.Adres.KodKraju;
            wynik.KodPocztowy = kontrahent.Adres.KodPocztowy;
            wynik.Miejscowosc = kontrahent.Adres.Miasto;
            wynik.Ulica = kontrahent.Adres.Ulica;
            wynik.NumerDomu = kontrahent.Adres.NumerDomu;
            wynik.NumerLokalu = kontrahent.Adres.NumerLokalu;
            wynik.Email = kontrahent.Email;
            wynik.Telefon = kontrahent.Telefon;
            return wynik;
        }
    }
}

using DorvaTor.Model.PRZEWOZNIK.SUUS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT.DO_SUUS
{
    /// <summary>
    /// Copies a customer's address and contact data into a SUUS recipient address; house and flat number go in one field.
    /// </summary>
    class KontrahentSubiektGtDoOdbiorcaSuus
    {
        public static AdresSuus Konwertuj(KontrahentSubiektGT kontrahent)
        {
            AdresSuus wynik = new AdresSuus();
            wynik.Nazwa = kontrahent.Adres.Nazwa;
            wynik.Ulica = kontrahent.Adres.Ulica;
            wynik.NrDomuLokalu = string.IsNullOrWhiteSpace(kontrahent.Adres.NumerLokalu)
                ? kontrahent.Adres.NumerDomu
                : kontrahent.Adres.NumerDomu + "/" + kontrahent.Adres.NumerLokalu;
            wynik.KodPocztowy = kontrahent.Adres.KodPocztowy;
            wynik.Miasto = kontrahent.Adres.Miasto;
            wynik.KodKraju = kontrahent.Adres.KodKraju;
            wynik.Email = kontrahent.Email;
            wynik.Telefon = kontrahent.Telefon;
            return wynik;
        }
    }
}

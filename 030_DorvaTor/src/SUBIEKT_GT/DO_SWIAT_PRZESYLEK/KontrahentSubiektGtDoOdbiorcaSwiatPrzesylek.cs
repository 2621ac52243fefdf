using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT.DO_SWIAT_PRZESYLEK
{
    /// <summary>
    /// Copies a customer's address and contact data into a ŚwiatPrzesyłek recipient address; the street with house and flat number is the first address line.
    /// </summary>
    class KontrahentSubiektGtDoOdbiorcaSwiatPrzesylek
    {
        public static AdresSwiatPrzesylek Konwertuj(KontrahentSubiektGT kontrahent)
        {
            AdresSwiatPrzesylek wynik = new AdresSwiatPrzesylek();
            wynik.NazwaFirmy = kontrahent.Adres.Nazwa;
            wynik.Email = kontrahent.Email;
            wynik.Telefon = kontrahent.Telefon;
            wynik.KodKraju = kontrahent.Adres.KodKraju;
            wynik.KodPocztowy = kontrahent.Adres.KodPocztowy;
            wynik.Miejscowosc = kontrahent.Adres.Miasto;
            wynik.Linia1 = kontrahent.Adres.GetStreetHouseFlat();
            return wynik;
        }
    }
}

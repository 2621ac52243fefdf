/*
 * Maps one Subiekt GT customer to a new Packeta recipient without any settings. The name and
 * address parts come from the customer's Adres, while the email and phone are taken from the
 * customer itself.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT.DO_PACKETA
{
    /// <summary>
    /// Copies a customer's address and contact data into a Packeta recipient; the flat number follows the house number.
    /// </summary>
    class KontrahentSubiektGtDoKontrahentPacketa
    {
        public static KontrahentPacketa Konwertuj(KontrahentSubiektGT kontrahent)
        {
            KontrahentPacketa wynik = new KontrahentPacketa();
            wynik.Nazwa = kontrahent.Adres.Nazwa;
            wynik.Email = kontrahent.Email;
            wynik.Telefon = kontrahent.Telefon;
            wynik.Ulica = kontrahent.Adres.Ulica;
            // The flat number is folded into the house number: house "12" with flat "4" gives
            // "12/4", while an empty or blank flat leaves just "12".
            wynik.NumerDomu = string.IsNullOrWhiteSpace(kontrahent.Adres.NumerLokalu)
                ? kontrahent.Adres.NumerDomu
                : kontrahent.Adres.NumerDomu + "/" + kontrahent.Adres.NumerLokalu;
            wynik.Miasto = kontrahent.Adres.Miasto;
            wynik.KodPocztowy = kontrahent.Adres.KodPocztowy;
            wynik.KodKraju = kontrahent.Adres.KodKraju;
            return wynik;
        }
    }
}

/*
 * Maps a Subiekt GT customer onto a JAS contractor by plain copies, with no trimming, defaults or
 * checks, so empty or null values arrive unchanged.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT.DO_JAS
{
    /// <summary>
    /// Copies a customer's address and contact data into a JAS FBG contractor.
    /// </summary>
    class KontrahentSubiektGtDoKontrahentJasFbg
    {
        public static KontrahentJas Konwertuj(KontrahentSubiektGT kontrahent)
        {
            KontrahentJas wynik = new KontrahentJas();
            // Adres is read for most fields, so a customer whose Adres is null throws
            // NullReferenceException here; house and flat number stay separate, unlike in the
            // Eurohermes conversion.
            wynik.Nazwa = kontrahent.Adres.Nazwa;
            wynik.NIP = kontrahent.NIP;
            wynik.KodPocztowy = kontrahent.Adres.KodPocztowy;
            wynik.Miasto = kontrahent.Adres.Miasto;
            wynik.Ulica = kontrahent.Adres.Ulica;
            wynik.NumerDomu = kontrahent.Adres.NumerDomu;
            wynik.NumerLokalu = kontrahent.Adres.NumerLokalu;
            wynik.Email = kontrahent.Email;
            wynik.Telefon = kontrahent.Telefon;
            return wynik;
        }
    }
}

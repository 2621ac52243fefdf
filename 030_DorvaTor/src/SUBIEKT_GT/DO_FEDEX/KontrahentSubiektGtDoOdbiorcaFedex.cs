/*
 * Builds a FedEx recipient record from a Subiekt GT customer by plain field copies; nothing is
 * trimmed, checked or defaulted, and a null customer or address throws.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT.DO_FEDEX
{
    /// <summary>
    /// Copies a customer's address and contact data into a FedEx recipient; a customer with a NIP is a company.
    /// </summary>
    class KontrahentSubiektGtDoOdbiorcaFedex
    {
        public static RekordOdbiorcyFedEx Konwertuj(KontrahentSubiektGT kontrahent)
        {
            RekordOdbiorcyFedEx wynik = new RekordOdbiorcyFedEx();
            wynik.NumerZewnetrzny = kontrahent.Symbol;
            wynik.Nazwa = kontrahent.Adres.Nazwa;
            wynik.Nip = kontrahent.NIP;
            // A whitespace-only NIP such as "  " gives CzyFirma false, while Nip above still
            // carries that string.
            wynik.CzyFirma = !string.IsNullOrWhiteSpace(kontrahent.NIP);
            wynik.KodKraju = kontrahent.Adres.KodKraju;
            wynik.KodPocztowy = kontrahent.Adres.KodPocztowy;
            wynik.Miasto = kontrahent.Adres.Miasto;
            wynik.Ulica = kontrahent.Adres.Ulica;
            // House and flat numbers stay separate here, unlike the Eurohermes mapping, which
            // joins them with "/".
            wynik.NumerDomu = kontrahent.Adres.NumerDomu;
            wynik.NumerLokalu = kontrahent.Adres.NumerLokalu;
            wynik.Telefon = kontrahent.Telefon;
            wynik.Email = kontrahent.Email;
            return wynik;
        }
    }
}

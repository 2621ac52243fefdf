/*
 * Converts a Subiekt GT contractor into a Poczta Polska address by copying its address, phone,
 * email and tax number field by field, and turning the country into a full name where it can.
 */
using DorvaTor.SUBIEKT_GT.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY
{
    class KontrahentSubiektGtDoAdresPoczty
    {
        public static Model.PRZEWOZNIK.POCZTAPOLSKA.AdresPoczty Konwertuj(KontrahentSubiektGT kontrahent)
        {
            Model.PRZEWOZNIK.POCZTAPOLSKA.AdresPoczty poczta = new Model.PRZEWOZNIK.POCZTAPOLSKA.AdresPoczty();

            poczta.Nazwa = kontrahent.Adres.Nazwa;
            poczta.Nazwa2 = kontrahent.Adres.NazwaPelna;
            poczta.Ulica = kontrahent.Adres.Ulica;
            poczta.NumerDomu = kontrahent.Adres.NumerDomu; 
            poczta.NumerLokalu = kontrahent.Adres.NumerLokalu;
            poczta.Miejscowosc = kontrahent.Adres.Miasto;
            poczta.KodPocztowy = kontrahent.Adres.KodPocztowy;
            poczta.Kraj = kontrahent.Adres.NazwaKraju;
            // A country name of "PL" becomes "Polska". An empty or whitespace name falls back to
            // the country code, with "PL" again mapped to "Polska". For example, name "" and code
            // "DE" gives "DE".
            if (poczta.Kraj == "PL")
                poczta.Kraj = "Polska";
            else if (string.IsNullOrWhiteSpace(poczta.Kraj))
            {
                if (kontrahent.Adres.KodKraju == "PL")
                    poczta.Kraj = "Polska";
                else
                    poczta.Kraj = kontrahent.Adres.KodKraju;
            }
            poczta.Telefon = kontrahent.Telefon;
            // The contractor has only one phone value, so it fills both the landline and mobile
            // fields.
            poczta.Mobile = kontrahent.Telefon;
            poczta.Email = kontrahent.Email;
            poczta.NIP = kontrahent.NIP;

            return poczta;
        }
    }
}

/*
 * Copies a Sello contractor's fields one to one into a new post address, translating only the
 * country code.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.DO_POCZTY
{
    internal class KontrahentSelloDoAdresPoczty
    {
        public static AdresPoczty Konwertuj(WyszukiwanyKontrahentSello kontrahent)
        {
            var odbiorca = new AdresPoczty();
            odbiorca.Nazwa = kontrahent.NazwaFirmy;
            // The company name goes into Nazwa and the contractor's own name into Nazwa2.
            odbiorca.Nazwa2 = kontrahent.Nazwa;
            odbiorca.Ulica = kontrahent.Adres;
            odbiorca.Miejscowosc = kontrahent.Miejscowosc;
            odbiorca.KodPocztowy = kontrahent.KodPocztowy;
            // Only the exact string "PL" becomes "Polska". Any other value, including "pl" or
            // null, is copied unchanged into Kraj.
            if (kontrahent.KodKraju == "PL")
            {
                odbiorca.Kraj = "Polska";
            }
            else
            {
                odbiorca.Kraj = kontrahent.KodKraju;
            }
            odbiorca.Telefon = kontrahent.Telefon;
            odbiorca.Email = kontrahent.Email;
            return odbiorca;
        }
    }
}

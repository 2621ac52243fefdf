using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.DO_FEDEX
{
    /// <summary>
    /// A contractor found in Sello as the RekordOdbiorcyFedEx recipient of a shipment form: the Sello address line goes whole into the street, and the house and flat numbers, which FedEx needs filled, are ".".
    /// </summary>
    internal class KontrahentSelloDoOdbiorcaFedex
    {
        public static RekordOdbiorcyFedEx Konwertuj(WyszukiwanyKontrahentSello kontrahent)
        {
            RekordOdbiorcyFedEx odbiorca = new RekordOdbiorcyFedEx();
            odbiorca.Nazwa = Nazwa(kontrahent);
            odbiorca.Nazwisko = kontrahent.Nazwa;
            odbiorca.Imie = string.Empty;
            odbiorca.KodKraju = kontrahent.KodKraju;
            odbiorca.KodPocztowy = kontrahent.KodPocztowy;
            odbiorca.Miasto = kontrahent.Miejscowosc;
            odbiorca.Ulica = kontrahent.Adres;
            odbiorca.NumerDomu = ".";
            odbiorca.NumerLokalu = ".";
            odbiorca.Email = kontrahent.Email;
            odbiorca.Telefon = kontrahent.Telefon;
            return odbiorca;
        }

        /// <summary>The company name, or the contact name when Sello has no company name.</summary>
        private static string Nazwa(WyszukiwanyKontrahentSello kontrahent)
        {
            return string.IsNullOrWhiteSpace(kontrahent.NazwaFirmy) ? kontrahent.Nazwa : kontrahent.NazwaFirmy;
        }
    }
}

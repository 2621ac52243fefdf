using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.DO_UPS
{
    /// <summary>
    /// A contractor found in Sello as the OdbiorcaUps recipient of a shipment form: the company name (or, without one, the contact name) is the recipient's name and the contact name its person; the one Sello address line is UPS's first line.
    /// </summary>
    internal class KontrahentSelloDoOdbiorcaUPS
    {
        public static OdbiorcaUps Konwertuj(WyszukiwanyKontrahentSello kontrahent)
        {
            OdbiorcaUps odbiorca = new OdbiorcaUps();
            odbiorca.Nazwa = Nazwa(kontrahent);
            odbiorca.Nazwisko = kontrahent.Nazwa;
            odbiorca.Email = kontrahent.Email;
            odbiorca.Telefon = kontrahent.Telefon;
            odbiorca.Adres = new AdresUps();
            odbiorca.Adres.KodKraju = kontrahent.KodKraju;
            odbiorca.Adres.KodPocztowy = kontrahent.KodPocztowy;
            odbiorca.Adres.Miasto = kontrahent.Miejscowosc;
            odbiorca.Adres.Linia1 = kontrahent.Adres;
            return odbiorca;
        }

        /// <summary>The company name, or the contact name when Sello has no company name.</summary>
        private static string Nazwa(WyszukiwanyKontrahentSello kontrahent)
        {
            return string.IsNullOrWhiteSpace(kontrahent.NazwaFirmy) ? kontrahent.Nazwa : kontrahent.NazwaFirmy;
        }
    }
}

using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK;

namespace DorvaTor.SELLO.MODEL
{
    /// <summary>
    /// A contractor found in Sello as the AdresSwiatPrzesylek recipient of a shipment form: company name as Sello has it, the contact name as surname, the address line as the first line.
    /// </summary>
    internal class KontrahentSelloDoOdbiorcaSwiatPrzesylek
    {
        public static AdresSwiatPrzesylek Konwertuj(WyszukiwanyKontrahentSello kontrahent)
        {
            AdresSwiatPrzesylek odbiorca = new AdresSwiatPrzesylek();
            odbiorca.NazwaFirmy = kontrahent.NazwaFirmy;
            odbiorca.Nazwisko = kontrahent.Nazwa;
            odbiorca.Email = kontrahent.Email;
            odbiorca.KodKraju = kontrahent.KodKraju;
            odbiorca.KodPocztowy = kontrahent.KodPocztowy;
            odbiorca.Linia1 = kontrahent.Adres;
            odbiorca.Miejscowosc = kontrahent.Miejscowosc;
            odbiorca.Telefon = kontrahent.Telefon;
            return odbiorca;
        }
    }
}

using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.DO_PACZKOMAT
{
    /// <summary>
    /// A contractor found in Sello as the OdbiorcaPaczkomat recipient of a shipment form: company name as Sello has it, the contact name as surname (first name "." when there is no company), the address line as street with "." as house number.
    /// </summary>
    internal class WyszukiwanyKontrahentSelloDoOdbiorcaPaczkomat
    {
        public static OdbiorcaPaczkomat Konwertuj(WyszukiwanyKontrahentSello kontrahent)
        {
            return new OdbiorcaPaczkomat()
            {
                NazwaFirmy = kontrahent.NazwaFirmy,
                Nazwisko = kontrahent.Nazwa,
                Imie = string.IsNullOrWhiteSpace(kontrahent.NazwaFirmy) ? "." : string.Empty,
                Wojewodztwo = string.Empty,
                KodPocztowy = kontrahent.KodPocztowy,
                Miejscowosc = kontrahent.Miejscowosc,
                Ulica = kontrahent.Adres,
                NumerDomu = ".",
                NumerLokalu = string.Empty,
                Email = kontrahent.Email,
                Telefon = kontrahent.Telefon
            };
        }
    }
}

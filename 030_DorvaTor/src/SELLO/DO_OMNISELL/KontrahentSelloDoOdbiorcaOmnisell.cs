using DorvaTor.Model.PRZEWOZNIK.OMNISELL;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.DO_OMNISELL
{
    /// <summary>
    /// A contractor found in Sello as the OdbiorcaOmnisell recipient of a shipment form: company name as Sello has it, the contact name as surname, the address line as street with "." as house number.
    /// </summary>
    internal class KontrahentSelloDoOdbiorcaOmnisell
    {
        public static OdbiorcaOmnisell Konwertuj(WyszukiwanyKontrahentSello kontrahent)
        {
            return new OdbiorcaOmnisell
            {
                NazwaFirmy = kontrahent.NazwaFirmy,
                KodKraju = kontrahent.KodKraju,
                KodPocztowy = kontrahent.KodPocztowy,
                Miejscowosc = kontrahent.Miejscowosc,
                Ulica = kontrahent.Adres,
                NumerDomu = ".",
                NumerLokalu = string.Empty,
                Email = kontrahent.Email,
                Telefon = kontrahent.Telefon,
                Nazwisko = kontrahent.Nazwa,
                Imie = string.Empty
            };
        }
    }
}

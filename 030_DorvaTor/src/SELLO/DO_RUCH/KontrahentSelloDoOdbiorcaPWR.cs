using DorvaTor.Model.PRZEWOZNIK.RUCH;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.DO_RUCH
{
    /// <summary>
    /// A contractor found in Sello as the KontrahentPWR recipient of a shipment form: the company name stays as Sello has it (possibly empty) and the contact name is the surname; the address line is the street, with "." as house number.
    /// </summary>
    internal class KontrahentSelloDoOdbiorcaPWR
    {
        public static KontrahentPWR Konwertuj(WyszukiwanyKontrahentSello kontrahent)
        {
            return new KontrahentPWR()
            {
                Email = kontrahent.Email,
                Telefon = DorvaTor.ModelSTD.UTILS.StringUtilsStd.OczyscTelefon(kontrahent.Telefon),
                NazwaFirmy = kontrahent.NazwaFirmy,
                Imie = string.Empty,
                Nazwisko = kontrahent.Nazwa,
                KodPocztowy = kontrahent.KodPocztowy,
                Miasto = kontrahent.Miejscowosc,
                Ulica = kontrahent.Adres,
                NumerDomu = ".",
                NumerLokalu = string.Empty,
            };
        }
    }
}

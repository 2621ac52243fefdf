using DorvaTor.Model.PRZEWOZNIK.SUUS;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.DO_SUUS
{
    /// <summary>
    /// A contractor found in Sello as the AdresSuus recipient of a shipment form: the name is the company name, or the contact name without one; the address line is the street, with "." as house and flat number.
    /// </summary>
    internal class KontrahentSelloDoOdbiorcaSuus
    {
        public static AdresSuus Konwertuj(WyszukiwanyKontrahentSello kontrahent)
        {
            return new AdresSuus
            {
                Nazwa = Nazwa(kontrahent),
                KodKraju = kontrahent.KodKraju,
                KodPocztowy = kontrahent.KodPocztowy,
                Miasto = kontrahent.Miejscowosc,
                Ulica = kontrahent.Adres,
                NrDomuLokalu = ".",
                Email = kontrahent.Email,
                Telefon = kontrahent.Telefon
            };
        }

        /// <summary>The company name, or the contact name when Sello has no company name.</summary>
        private static string Nazwa(WyszukiwanyKontrahentSello kontrahent)
        {
            return string.IsNullOrWhiteSpace(kontrahent.NazwaFirmy) ? kontrahent.Nazwa : kontrahent.NazwaFirmy;
        }
    }
}

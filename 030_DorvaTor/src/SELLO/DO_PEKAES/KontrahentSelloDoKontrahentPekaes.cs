using DorvaTor.Model.PRZEWOZNIK.PEKAES;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.DO_PEKAES
{
    /// <summary>
    /// A contractor found in Sello as the KontrahentPekaes recipient of a shipment form: the name is the company name, or the contact name without one, and the contact name is the contact person.
    /// </summary>
    internal class KontrahentSelloDoKontrahentPekaes
    {
        public static KontrahentPekaes Konwertuj(WyszukiwanyKontrahentSello kontrahent)
        {
            return new KontrahentPekaes
            {
                Nazwa = Nazwa(kontrahent),
                KodKraju = kontrahent.KodKraju,
                KodPocztowy = kontrahent.KodPocztowy,
                Miasto = kontrahent.Miejscowosc,
                Ulica = kontrahent.Adres,
                NumerDomu = ".",
                NumerLokalu = string.Empty,
                Email = kontrahent.Email,
                Telefon = kontrahent.Telefon,
                OsKontaktowa = kontrahent.Nazwa
            };
        }

        /// <summary>The company name, or the contact name when Sello has no company name.</summary>
        private static string Nazwa(WyszukiwanyKontrahentSello kontrahent)
        {
            return string.IsNullOrWhiteSpace(kontrahent.NazwaFirmy) ? kontrahent.Nazwa : kontrahent.NazwaFirmy;
        }
    }
}

/*
 * Maps a contractor found in Subiekt nexo onto a DHL24 recipient, copying each address and contact
 * field one to one with no defaults, trimming or country fallback.
 */
namespace DorvaTor.SUBIEKT_NEXO.DO_DHL
{
    using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
    using DorvaTor.SUBIEKT_NEXO.MODEL;

    internal class WyszukanyKontrahentSubiektNexoDoOdbiorcaDHL
    {
        public static KontrahentDhl24 Konwertuj(WyszukanyKontrahentSubiektNexo kontrahent)
        {
            // KodPanstwa is copied as is, so an empty country code stays empty here.
            return new KontrahentDhl24
            {
                Nazwa = kontrahent.Nazwa,
                Nazwisko = kontrahent.Nazwisko,
                KodKraju = kontrahent.KodPanstwa,
                KodPocztowy = kontrahent.KodPocztowy,
                Miasto = kontrahent.Miejscowosc,
                Ulica = kontrahent.Ulica,
                NumerDomu = kontrahent.NumerDomu,
                NumerLokalu = kontrahent.NumerLokalu,
                Email = kontrahent.Email,
                Telefon = kontrahent.Telefon
            };
        }
    }
}

/*
 * Copies a found Subiekt nexo contractor's name, contact and address fields one to one into a new
 * Polkurier address, with no cleanup, merging or fallback values.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER;
using DorvaTor.SUBIEKT_NEXO.MODEL;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.POLKURIER
{
    class KontrahentSubiektNexoDoOdbiorcaPolkurier
    {
        public static AdresPolkurier Konwertuj(WyszukanyKontrahentSubiektNexo kontrahent)
        {
            // Osoba and KodPunktu are not assigned here, so they keep whatever defaults
            // AdresPolkurier gives them.
            return new AdresPolkurier()
            {
                NazwaFirmy = kontrahent.Nazwa,
                Telefon = kontrahent.Telefon,
                Email = kontrahent.Email,
                KodKraju = kontrahent.KodPanstwa,
                KodPocztowy = kontrahent.KodPocztowy,
                Miasto = kontrahent.Miejscowosc,
                Ulica = kontrahent.Ulica,
                NumerDomu = kontrahent.NumerDomu,
                NumerLokalu = kontrahent.NumerLokalu
            };
        }
    }
}

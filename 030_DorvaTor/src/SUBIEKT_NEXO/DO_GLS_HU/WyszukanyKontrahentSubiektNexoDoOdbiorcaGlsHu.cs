/*
 * Maps a found Subiekt nexo contractor onto a GLS Hungary address field by field, keeping street,
 * house number and flat number apart.
 */
using DorvaTor.Model.PRZEWOZNIK.GLS_HU;
using DorvaTor.SUBIEKT_NEXO.MODEL;

namespace DorvaTor.SUBIEKT_NEXO.DO_GLS_HU
{
    class WyszukanyKontrahentSubiektNexoDoOdbiorcaGlsHu
    {
        public static AdresGlsHu Konwertuj(WyszukanyKontrahentSubiektNexo kontrahent)
        {
            // Nothing is joined or checked here. Null or empty source fields are copied as they
            // are, and the flat number goes to NumerDomuInfo.
            return new AdresGlsHu()
                       {
                           Nazwa = kontrahent.Nazwa,
						   Email = kontrahent.Email,
                           Telefon = kontrahent.Telefon,
                           KodKraju = kontrahent.KodPanstwa,
                           KodPocztowy = kontrahent.KodPocztowy,
                           Miasto = kontrahent.Miejscowosc,
                           Ulica = kontrahent.Ulica,
                           NumerDomu = kontrahent.NumerDomu,
                           NumerDomuInfo = kontrahent.NumerLokalu
                       };
        }
    }
}

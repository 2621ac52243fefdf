/*
 * Maps a found Subiekt nexo contractor to a SkyLogistic recipient field by field. Unlike the
 * PostInt and Suus mappings, it copies no email and no country code.
 */
using DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC;
using DorvaTor.SUBIEKT_NEXO.MODEL;

namespace DorvaTor.SUBIEKT_NEXO.DO_SKYLOGISTIC
{
    internal class WyszukanyKontrahentSubiektNexoDoOdbiorcaSkyLogistic
    {
        public static OdbiorcaSkyLogistic Konwertuj(WyszukanyKontrahentSubiektNexo kontrahent)
        {
            var result = new OdbiorcaSkyLogistic
            {
                Nazwa = kontrahent.Nazwa,
                KodPocztowy = kontrahent.KodPocztowy,
                Miejscowosc = kontrahent.Miejscowosc,
                Ulica = kontrahent.Ulica,
                NumerDomu = kontrahent.NumerDomu,
                NumerLokalu = kontrahent.NumerLokalu,
                Telefon = kontrahent.Telefon
            };

            return result;
        }
    }
}

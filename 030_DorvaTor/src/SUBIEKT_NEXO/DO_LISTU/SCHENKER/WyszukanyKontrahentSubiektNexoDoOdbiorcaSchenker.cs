/*
 * Maps a found Subiekt nexo contractor to a Schenker party, copying the name, country, postcode,
 * city, e-mail and phone directly.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_NEXO.MODEL;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.SCHENKER
{
    class WyszukanyKontrahentSubiektNexoDoOdbiorcaSchenker
    {
        public static KontrahentSchenker Konwertuj(WyszukanyKontrahentSubiektNexo kontrahent)
        {
            return new KontrahentSchenker()
            {
                Nazwa1 = kontrahent.Nazwa,
                KodKraju = kontrahent.KodPanstwa,
                KodPocztowy = kontrahent.KodPocztowy,
                Miejscowosc = kontrahent.Miejscowosc,
                Ulica = StringUtilsStd.GetUlicaZNumerem(kontrahent.Ulica, kontrahent.NumerDomu, kontrahent.NumerLokalu),
                Email = kontrahent.Email,
                Telefon = kontrahent.Telefon
            };
        }
    }
}

/*
 * Maps a found Subiekt nexo contractor to the carrier's KontrahentPWR. Fields are copied one to
 * one, except that the phone is passed through OczyscTelefon and Miejscowosc goes into Miasto.
 */
using DorvaTor.SUBIEKT_NEXO.MODEL;

namespace DorvaTor.SUBIEKT_NEXO.DO_PWR
{
    class WyszukanyKontrahentSubiektNexoDoOdbiorcaPWR
    {
        /// <summary>
        /// Nothing is defaulted, so null fields stay null. A null kontrahent throws
        /// NullReferenceException.
        /// </summary>
        public static Model.PRZEWOZNIK.RUCH.KontrahentPWR Konwertuj(WyszukanyKontrahentSubiektNexo kontrahent)
        {
            return new Model.PRZEWOZNIK.RUCH.KontrahentPWR()
            {
                Email = kontrahent.Email,
                Telefon = ModelSTD.UTILS.StringUtilsStd.OczyscTelefon(kontrahent.Telefon),
                NazwaFirmy = kontrahent.Nazwa,
                Imie = kontrahent.Imie,
                Nazwisko = kontrahent.Nazwisko,
                KodPocztowy = kontrahent.KodPocztowy,
                Miasto = kontrahent.Miejscowosc,
                Ulica = kontrahent.Ulica,
                NumerDomu = kontrahent.NumerDomu,
                NumerLokalu = kontrahent.NumerLokalu,
            };
        }
    }
}

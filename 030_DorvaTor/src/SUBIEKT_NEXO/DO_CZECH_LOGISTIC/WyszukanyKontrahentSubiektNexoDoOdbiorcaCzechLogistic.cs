/*
 * Converts a contractor record found in Subiekt nexo into a Czech Logistic recipient. Street and
 * house number stay in separate fields, and the flat number is added only to the house number.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC;
using DorvaTor.SUBIEKT_NEXO.MODEL;

namespace DorvaTor.SUBIEKT_NEXO.DO_CZECH_LOGISTIC
{  
    /// <summary>
    /// Klasa odpowiadająca za przekonwertowanie danych odbiorcy
    /// na dane uzywane przez Czech Logistic
    /// </summary>
    internal class WyszukanyKontrahentSubiektNexoDoOdbiorcaCzechLogistic
    {
        public static OdbiorcaCzechLogistic Konwertuj(WyszukanyKontrahentSubiektNexo kontrahent)
        {
            OdbiorcaCzechLogistic odbiorca = new OdbiorcaCzechLogistic();
            odbiorca.Nazwa = kontrahent.Nazwa;
            odbiorca.Email = kontrahent.Email;
            odbiorca.Telefon = kontrahent.Telefon;
            odbiorca.KodKraju = kontrahent.KodPanstwa;
            odbiorca.KodPocztowy = kontrahent.KodPocztowy;
            odbiorca.Miasto = kontrahent.Miejscowosc;
            odbiorca.Ulica = kontrahent.Ulica;
            odbiorca.NumerDomu = kontrahent.NumerDomu;
            // Unlike the Apaczka and Geis converters, this adds no " m." marker. House number 5
            // with flat 12 gives NumerDomu "5 12", and a blank flat leaves "5".
            if (!string.IsNullOrWhiteSpace(kontrahent.NumerLokalu))
                odbiorca.NumerDomu += $" {kontrahent.NumerLokalu}";

            return odbiorca;
        }
    }
}

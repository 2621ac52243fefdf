/*
 * Fills placeholders of the form {$NAME$} in a configured query template with data from a status
 * and a record id. Text values pass through Zabezpiecz, which doubles each single quote so the
 * value fits inside a quoted string literal. Dates and times are formatted with the invariant
 * culture, so the output does not depend on the machine's regional settings.
 */
namespace DorvaTor.Model.Etykietator.STATUSY
{
    using DorvaTor.ModelSTD.STATUSY;
    using System;
    using System.Globalization;
    using System.Linq;

    public class KodyStatusow
    {
        /// <summary>
        /// Tokens that Zamien matches literally and case-sensitively; a template that writes them
        /// differently is left unchanged.
        /// </summary>
        public static string SYMBOL = "{$SYMBOL$}";
        public static string OPIS = "{$OPIS$}";
        public static string ID_OBIEKTU = "{$ID_OBIEKTU$}";
        public static string DATA_AKTUALIZACJI = "{$DATA_AKTUALIZACJI$}";
        public static string CZAS_AKTUALIZACJI = "{$CZAS_AKTUALIZACJI$}";
        public static string DATA_STATUSU = "{$DATA_STATUSU$}";

        /// <summary>
        /// Example: for the template "WHERE id='{$ID_OBIEKTU$}'" and the record id "A'1", the
        /// result is "WHERE id='A''1'". Every occurrence of each token is replaced, and the tokens
        /// are handled in the fixed order shown.
        /// </summary>
        public static string Zamien(string kwerenda, StatusDoObsluzenia status, string idRekordu)
        {
            // A null, empty or whitespace-only template yields an empty string, never null.
            if (string.IsNullOrWhiteSpace(kwerenda))
            {
                return string.Empty;
            }

            if (kwerenda.Contains(KodyStatusow.ID_OBIEKTU))
            {
                kwerenda = kwerenda.Replace(KodyStatusow.ID_OBIEKTU, Zabezpiecz(idRekordu));
            }
            if (kwerenda.Contains(KodyStatusow.SYMBOL))
            {
                kwerenda = kwerenda.Replace(KodyStatusow.SYMBOL, Zabezpiecz(status.Symbol.ToString()));
            }
            if (kwerenda.Contains(KodyStatusow.OPIS))
            {
                kwerenda = kwerenda.Replace(KodyStatusow.OPIS, Zabezpiecz(status.Opis));
            }
            // DATA_STATUSU comes from DataWystapienia, while DATA_AKTUALIZACJI and
            // CZAS_AKTUALIZACJI split DataAktualizacji into a yyyy-MM-dd date and a 24-hour
            // HH:mm:ss time.
            if (kwerenda.Contains(KodyStatusow.DATA_STATUSU))
            {
                kwerenda = kwerenda.Replace(
                    KodyStatusow.DATA_STATUSU,
                    status.DataWystapienia.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            }
            if (kwerenda.Contains(KodyStatusow.DATA_AKTUALIZACJI))
            {
                kwerenda = kwerenda.Replace(
                    KodyStatusow.DATA_AKTUALIZACJI,
                    status.DataAktualizacji.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            }
            if (kwerenda.Contains(KodyStatusow.CZAS_AKTUALIZACJI))
            {
                kwerenda = kwerenda.Replace(
                    KodyStatusow.CZAS_AKTUALIZACJI,
                    status.DataAktualizacji.ToString("HH:mm:ss", CultureInfo.InvariantCulture));
            }

           
            return kwerenda;
        }

        /// <summary>
        /// A null value stays null, and string.Replace with a null replacement removes the
        /// placeholder instead of inserting text.
        /// </summary>
        private static string Zabezpiecz(string wartosc)
        {
            return wartosc?.Replace("'", "''");
        }
    }

}

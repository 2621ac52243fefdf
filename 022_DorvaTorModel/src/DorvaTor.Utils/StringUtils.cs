using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.Utils
{
    /// <summary>
    /// Text helpers of the shared utilities, on top of ModelSTD's StringUtilsStd.
    /// </summary>
    public static class StringUtils
    {
        /// <summary>
        /// Drops special characters and Polish diacritics; with zastepujZnakiSpacja they become
        /// spaces, otherwise they are removed.
        /// </summary>
        public static string Standaryzuj(string input, bool zastepujZnakiSpacja)
        {
            return StringUtilsStd.Standaryzuj(input, zastepujZnakiSpacja);
        }

        /// <summary>
        /// Base64 text decoded as UTF-8; null or empty gives an empty string.
        /// </summary>
        public static string StringBase64ToTextString(this string tekstWBase64)
        {
            return StringUtilsStd.StringBase64ToTextString(tekstWBase64);
        }

        /// <summary>
        /// Base address and path joined with exactly one slash.
        /// </summary>
        public static string CombineUrl(string baseUrl, string sufiks)
        {
            return StringUtilsStd.CombineUrl(baseUrl, sufiks);
        }
    }
}

using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.Model.UTILS
{
    /// <summary>
    /// Text helpers of the model, on top of ModelSTD's StringUtilsStd.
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
        /// Street with house number and, when given, flat number, as written on a label.
        /// </summary>
        public static string GetUlicaZNumerem(string ulica, string numerDomu, string numerLokalu)
        {
            return StringUtilsStd.GetUlicaZNumerem(ulica, numerDomu, numerLokalu);
        }

        /// <summary>
        /// Phone number without its country dialling prefix.
        /// </summary>
        public static string OczyscTelefon(string numerTelefonu)
        {
            return StringUtilsStd.OczyscTelefon(numerTelefonu);
        }

        /// <summary>
        /// UTF-8 bytes of the text encoded as Base64.
        /// </summary>
        public static string TextStringToBase64String(string plainText)
        {
            return StringUtilsStd.TextStringToBase64String(plainText);
        }

        /// <summary>
        /// Polish letters replaced by their Latin base letters; null or blank gives an empty string.
        /// </summary>
        public static string UsunPolskieZnaki(this string tekst)
        {
            return StringUtilsStd.UsunPolskieZnaki(tekst);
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

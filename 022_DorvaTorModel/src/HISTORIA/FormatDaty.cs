/*
 * Builds a date-and-time format string from the current culture's short date pattern, then a
 * space, then its long time pattern.
 */
using System.Globalization;

namespace DorvaTor.Model.HISTORIA
{
    public static class FormatDaty
    {
        public static string Get()
        {
            var cultureInfo = CultureInfo.CurrentCulture;
            return string.Format("{0} {1}", cultureInfo.DateTimeFormat.ShortDatePattern, cultureInfo.DateTimeFormat.LongTimePattern);
        }
    }
}

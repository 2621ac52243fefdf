/*
 * NullAlboWartoscNiepusta turns null or empty into null and keeps every other value as is, even "
 * ". PustaAlboWartoscTrim trims, and null becomes an empty string.
 */
using System;

namespace DorvaTor.ModelSTD.ROZSZEZENIA
{
    public static class StringExtensions
    {
        public static string NullAlboWartoscNiepusta(this string wartosc)
        {
            if (!string.IsNullOrEmpty(wartosc))
            {
                return wartosc;
            }

            return null;
        }

        public static string PustaAlboWartoscTrim(this string wartosc)
        {
            return wartosc?.Trim() ?? string.Empty;
        }
    }
}

/*
 * Small string helpers for scanned numbers, set identifiers and new GUIDs.
 */
using System;
using System.Text.RegularExpressions;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    public static class PocztaHelper
    {
        public static string CzyscNumerNadawczyZeSkanu(string numer)
        {
            if (!string.IsNullOrWhiteSpace(numer))
            {
                // Only an exact, case-sensitive "]C1" at the start is cut, e.g. "]C1ABC" gives
                // "ABC"; null, blank or other input comes back unchanged.
                if (numer.StartsWith("]C1", StringComparison.Ordinal))
                {
                    return numer.Remove(0, 3);
                }
            }
            return numer;
        }

        /// <summary>
        /// pobiera id zamk z bufora
        /// </summary>
        public static int GetIdZbioru(string numerZamkniecia)
        {
            int id = 0;
            // Takes the digits of the first bracketed number, e.g. "Zbior (42) x" gives 42; no
            // match or a number too large for int leaves 0, and a null argument makes Regex.Match
            // throw.
            var matched = Regex.Match(numerZamkniecia, @"\((\d+)\).*?");
            if (matched.Success)
            {
                var match = matched.Groups[1].Value;
                if (!string.IsNullOrWhiteSpace(match))
                {
                    int.TryParse(match, out id);
                }
            }
            return id;
        }

        public static string GetGuid()
        {
            // Gives 32 uppercase hex digits with no dashes.
            return Guid.NewGuid().ToString().ToUpper().Replace("-", "");
        }
    }
}

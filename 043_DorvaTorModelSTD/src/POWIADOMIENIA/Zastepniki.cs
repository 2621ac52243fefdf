using System;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.ModelSTD.POWIADOMIENIA
{
    /// <summary>
    /// Definicja zastepnikow do powiadomien
    /// </summary>
    public static class Zastepniki
    {
        /// <summary>
        /// Metoda zwracajaca szablon z podstawionymi wartosciami
        /// </summary>
        /// <param name="szablon">Szablon, w ktorym nalezy zamienic zmienne</param>
        /// <param name="dokument">Obiekt, do ktorego szablon jest generowany</param>
        /// <param name="nazwaNadawcy">Nazwa wysylajacego wiadomosc wzgledem ktorego szablon wypelniany</param>
        /// <returns>Szablon z uzupelnionymi danymi</returns>
        public static string ZamienZastepniki(string szablon, IDaneDoPowiadomien dokument, string nazwaNadawcy)
        {
            // szukanie i wymiana pol
            if (!String.IsNullOrWhiteSpace(szablon))
            {
                // Placeholders have the form [$#name#$]. The lookbehind and lookahead return only
                // the inner name, so the markers are added back before Replace. .*? stops at the
                // first closing marker, and . skips newlines, so a placeholder split across lines
                // is not found.
                string first = "[$#";
                string last = "#$]";
                string escapedFirst = System.Text.RegularExpressions.Regex.Escape(first);
                string escapedLast = System.Text.RegularExpressions.Regex.Escape(last);
                string pattern = "(?<=" + escapedFirst + ").*?(?=" + escapedLast + ")";
                foreach (string match in StringUtilsStd.OdczytajPasujaceDoWyrazenia(szablon, pattern))
                {
                    string wyraz = $"{first}{match}{last}";
                    // The full token, markers included, goes to GetParametrDoPowiaomienia.
                    // Example: "Nr [$#NR#$]" yields "NR" and looks up "[$#NR#$]". Replace changes
                    // every occurrence at once, so a repeated placeholder is resolved by its first
                    // match. A null dokument throws once a placeholder is found.
                    szablon = szablon.Replace(wyraz,
                        dokument.GetParametrDoPowiaomienia(wyraz));
                }
            }

            // A null or blank template is returned unchanged.
            return szablon;
        }
    }
}

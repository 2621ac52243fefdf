/*
 * Turns text into a TypPaczkiPaczkomat value, either by cutting it out with a regular expression
 * or by reading it directly, and throws instead of returning a default when that fails.
 */
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS;
using DorvaTor.ModelSTD.WYJATKI;
using System;
using System.Text.RegularExpressions;

namespace DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY
{
    public static class RozpoznanieTypuPaczkomatu
    {
        /// <summary>
        /// Czyta typ paczki Paczkomatow z podanego ciagu i wyrazenia regularnego
        /// </summary>
        public static TypPaczkiPaczkomat ZTresci(string zawartosc, string wyrazenie)
        {
            // A null zawartosc or wyrazenie makes Regex.Match throw ArgumentNullException.
            Match dopasowanie = Regex.Match(zawartosc, wyrazenie);

            if (dopasowanie.Success)
            {
                // The whole match, not a capture group, is parsed: with pattern "A$" the text
                // "Paczka A" yields "A" and so TypPaczkiPaczkomat.A.
                string typ = dopasowanie.Value;
                TypPaczkiPaczkomat result = TypPaczkiPaczkomat.A;
                // Parsing is case-sensitive and also accepts a numeric string, even one naming no
                // defined member.
                if (Enum.TryParse(typ, out result))
                {
                    return result;
                }
                throw new InvalidOperationException("Odczytana wartość '" + typ +
                                                    "' nie odpowiada żadnemu typowi przesyłki dla Paczkomatów." + Environment.NewLine + "Zawartość: " + zawartosc + Environment.NewLine + "Wyrażenie: " + wyrazenie);
            }
            // No match throws as well, naming both the text and the pattern.
            throw new InvalidOperationException("Wartość " + zawartosc + " nie posiada treści odpowiadającej wyrażeniu " + wyrazenie);
        }

        /// <summary>
        /// Czyta typ paczki Paczkomatow z podanego ciagu
        /// </summary>
        public static TypPaczkiPaczkomat ZWartosci(string wartosc)
        {
            TypPaczkiPaczkomat result = TypPaczkiPaczkomat.A;
            // No pattern is applied here; null, empty or unknown input ends in KomunikatException
            // rather than InvalidOperationException.
            if (Enum.TryParse(wartosc, out result))
            {
                return result;
            }
            throw new KomunikatException("Nieprawidłowy typ paczki: " + wartosc + " ustawiony w Sello. Popraw typ w Sello.");
        }
    }
}

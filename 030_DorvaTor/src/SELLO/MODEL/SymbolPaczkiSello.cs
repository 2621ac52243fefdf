using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace DorvaTor.SELLO.MODEL
{
    /// <summary>
    /// A Sello parcel symbol "number/year", e.g. "125/2024": the parcel's index within the year
    /// (pc_SymbolIndex, any number of digits) and the four-digit year (pc_SymbolYear). Spaces
    /// around the parts are ignored.
    /// </summary>
    public class SymbolPaczkiSello
    {
        private static readonly Regex Wzorzec = new Regex(@"^\s*(\d+)\s*/\s*(\d{4})\s*$", RegexOptions.Compiled);

        /// <summary>
        /// Parses the symbol; throws ArgumentException when it is not "digits/four-digit year".
        /// </summary>
        public SymbolPaczkiSello(string symbol)
        {
            Match match = Wzorzec.Match(symbol ?? string.Empty);
            if (!match.Success)
            {
                throw new ArgumentException(
                    "Symbol paczki musi składać się z: numeru paczki (dowolna ilość cyfr), znaku '/', roku (4 cyfry)", nameof(symbol));
            }
            Numer = long.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture);
            Rok = int.Parse(match.Groups[2].Value, CultureInfo.InvariantCulture);
        }

        /// <summary>The parcel's index within the year.</summary>
        public long Numer { get; }

        /// <summary>The year of the symbol.</summary>
        public int Rok { get; }

        /// <summary>True when the text is a parcel symbol "digits/four-digit year".</summary>
        public static bool CzyPoprawny(string symbol)
        {
            return symbol != null && Wzorzec.IsMatch(symbol);
        }

        public override string ToString()
        {
            return Numer.ToString(CultureInfo.InvariantCulture) + "/" + Rok.ToString(CultureInfo.InvariantCulture);
        }
    }
}

using System.Globalization;
using System.Linq;

namespace DorvaTor.SELLO.KONWERTERY
{
    /// <summary>
    /// Bank account numbers as the carriers' cash-on-delivery records hold them (a decimal: the
    /// 26 digits of a Polish account fit in it) from the text the settings keep.
    /// </summary>
    public static class NumerRachunkuBankowego
    {
        /// <summary>
        /// The digits of the text as a number, ignoring spaces, dashes and a country prefix such as
        /// "PL"; 0 for an empty text or one without digits.
        /// </summary>
        public static decimal JakoLiczba(string numer)
        {
            if (string.IsNullOrWhiteSpace(numer))
                return 0m;
            string cyfry = new string(numer.Where(char.IsDigit).ToArray());
            if (cyfry.Length == 0)
                return 0m;
            return decimal.TryParse(cyfry, NumberStyles.None, CultureInfo.InvariantCulture, out decimal wynik) ? wynik : 0m;
        }
    }
}

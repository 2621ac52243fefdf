/*
 * Turns an array of error strings into one text block, adding a line break after each entry; null
 * or empty input gives an empty string.
 */
using System.Text;

namespace DorvaTor.View.PRZEWOZNIK.DELTAKURIER.KONWERTERY
{
    class BladDeltaDoString
    {
        public static string Konwertuj(string[] bledy)
        {
            if ((bledy == null) || (bledy.Length == 0))
                return string.Empty;
            StringBuilder bledyDhl = new StringBuilder();
            foreach (var blad in bledy)
                bledyDhl.AppendLine(blad+": "+blad);
            return bledyDhl.ToString();
        }
    }
}

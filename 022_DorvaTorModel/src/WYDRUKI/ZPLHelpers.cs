/*
 * Converts between text and ASCII bytes in both directions; characters outside ASCII become '?'
 * either way.
 */
using System.Text;

namespace DorvaTor.Model.WYDRUKI
{
    public class ZplHelpers
    {
        public static string Konwertuj(byte[] tablica)
        {
            return Encoding.ASCII.GetString(tablica);
        }

        public static byte[] Konwertuj(string tekst)
        {
            return Encoding.ASCII.GetBytes(tekst);
        }
    }
}

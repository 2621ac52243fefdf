/*
 * Joins shipment numbers into one string using the given separator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DorvaTor.View.PRZEWOZNIK.FEDEX.KONWERTERY
{
    static class PolaczNumery
    {
        internal static string Polacz(List<string> numeryListow, char separator)
        {
            StringBuilder sb = new StringBuilder();
            foreach(string j in numeryListow)
            {
                sb.Append(j + separator);
            }
            // Trim strips separators from both ends: ["A","B"] with ',' gives "A,B", and an empty
            // list gives "".
            return sb.ToString().Trim(separator);
        }
    }
}

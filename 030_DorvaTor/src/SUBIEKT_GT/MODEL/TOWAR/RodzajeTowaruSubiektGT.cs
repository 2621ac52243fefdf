/*
 * Lists the item kind names as display strings and returns them in a fixed order.
 */
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_GT.MODEL.TOWAR
{
    public class RodzajeTowaruSubiektGT
    {
        public static string Towar = "Towar";
        public static string Usluga = "Usługa";
        public static string Opakowanie = "Opwakowanie";
        public static string Komplet = "Komplet";

        public static List<string> GetLista()
        {
            // A new list is built on each call, in the order Towar, Usluga, Opakowanie, Komplet,
            // so callers may change it freely.
            return new List<string> { Towar, Usluga, Opakowanie, Komplet };
        }
    }
}

/*
 * Names four kinds as static strings. GetLista builds a new list of their current values on each
 * call, in the order Towar, Usluga, Opakowanie, Komplet.
 */
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    public class RodzajeTowaruSubiektGT
    {
        public static List<string> GetLista()
        {
            return new List<string> { Towar, Usluga, Opakowanie, Komplet };
        }

        public static string Towar = "Towar";
        public static string Usluga = "Usługa";
        public static string Opakowanie = "Opwakowanie";
        public static string Komplet = "Komplet";
    }
}

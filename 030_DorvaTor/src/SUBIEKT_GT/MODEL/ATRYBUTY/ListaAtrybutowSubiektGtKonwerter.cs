/*
 * Builds a text of attribute names, one per line.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY
{
    public class ListaAtrybutowSubiektGtKonwerter
    {
        public static String GetNazwy(List<AtrybutSubiektGtBase> atrybuty)
        {
            StringBuilder builder = new StringBuilder();
            foreach (AtrybutSubiektGtBase atrybut in atrybuty)
            {
                // Every name, including the last, ends with a line break; an empty list gives an
                // empty string.
                builder.AppendLine(atrybut.GetNazwa());
            }
            return builder.ToString();
        }
    }
}

/*
 * Joins the GetNazwa text of each warehouse attribute into one string, one per line with a
 * trailing line break; an empty list gives an empty string.
 */
using System.Collections.Generic;
using System.Text;
using DorvaTor.ModelSTD.ATRYBUTY;

namespace DorvaTor.ModelSTD.WYDANIA.ATRYBUTY
{
    public class ListaAtrybutowMagazynKonwerter
    {
        public static string GetNazwy(List<AtrybutDokumentuMagazynowegoBase> atrybuty)
        {
            var builder = new StringBuilder();

            foreach (var atrybut in atrybuty)
            {
                builder.AppendLine(atrybut.GetNazwa());
            }
            return builder.ToString();
        }
    }
}

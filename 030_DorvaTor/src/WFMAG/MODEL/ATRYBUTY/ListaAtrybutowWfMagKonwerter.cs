using System.Collections.Generic;
using System.Text;
using DorvaTor.ModelSTD.ATRYBUTY;

namespace DorvaTor.WFMAG.MODEL.ATRYBUTY
{
    public class ListaAtrybutowWfMagKonwerter
    {
        
        /// <summary>
        /// Each name is followed by a line break, including the last one. An empty list gives an
        /// empty string.
        /// </summary>
        public static string GetNazwy(List<AtrybutWfMagBase> atrybuty)
        {
            StringBuilder sb=new StringBuilder();
            foreach (var item in atrybuty)
            {
                sb.AppendLine(item.GetNazwa());
            }

            return sb.ToString();
        }
    }
}

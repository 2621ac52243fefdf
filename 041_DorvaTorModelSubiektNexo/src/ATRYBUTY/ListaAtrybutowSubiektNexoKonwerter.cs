/*
 * Joins the display names of the attributes, one per line with a line break after each, including
 * the last; an empty list gives an empty string.
 */
namespace DorvaTor.Model.SubiektNexo.ATRYBUTY
{
    using System.Collections.Generic;
    using System.Text;

    public class ListaAtrybutowSubiektNexoKonwerter
    {
        public static string GetNazwy(List<AtrybutSubiektNexoBase> atrybuty)
        {
            StringBuilder fff = new StringBuilder();

            foreach (AtrybutSubiektNexoBase atrybutSubiektNexoBase in atrybuty)
            {
                fff.AppendLine(atrybutSubiektNexoBase.GetNazwa());
            }

            return fff.ToString();
        }
    }
}

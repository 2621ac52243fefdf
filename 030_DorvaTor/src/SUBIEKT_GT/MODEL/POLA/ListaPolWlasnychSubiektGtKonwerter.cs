/*
 * Formats custom fields as "TypDokumentu - Nazwa" entries joined by "; ", returning "Brak" for a
 * null or empty list.
 */
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.SUBIEKT_GT.MODEL.POLA
{
    public class ListaPolWlasnychSubiektGtKonwerter
    {

        public static string GetNazwy(List<PoleWlasneSubiektGT> lista)
        {
            if (lista?.Any() != true)
            {
                return "Brak";
            }

            return Laczenie.ZlaczStringi(
                lista.Select(x => $"{x.TypDokumentu} - {x.Nazwa}").ToList(),
                "; ");
        }

    }
}

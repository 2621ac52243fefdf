/*
 * Converts shipping-label result rows (MagWydaniaList) from the database into
 * ReferencjaListuWydania objects, one object per row and in the same order. Each row's
 * SciezkiEtykiet text is passed to Laczenie.RozlaczSrednikUnikalne, and every other field is
 * copied without change.
 */
using System.Collections.Generic;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.Model.Baza.KONWERTERY
{
    public class MagWydaniaListKonwerter
    {
        /// <summary>
        /// There is no null check, so a null rekordy throws when the foreach starts. An empty list
        /// returns an empty list.
        /// </summary>
        public static List<ReferencjaListuWydania> ZBazyLista(List<MagWydaniaList> rekordy)
        {
            List<ReferencjaListuWydania> zwracana = new List<ReferencjaListuWydania>();

            foreach(MagWydaniaList rekord in rekordy)
            {
                ReferencjaListuWydania gotowa = ZBazyPojedynczy(rekord);
                zwracana.Add(gotowa);
            }

            return zwracana;
        }

        private static ReferencjaListuWydania ZBazyPojedynczy(MagWydaniaList rekord)
        {
            return new ReferencjaListuWydania
            {
                Status = rekord.Status,
                SciezkiEtykiet = Laczenie.RozlaczSrednikUnikalne(rekord.SciezkiEtykiet),
                Data = rekord.Data,
                NumerListu = rekord.NumerListu,
                OpisBledu = rekord.OpisBledu
            };
        }
    }
}

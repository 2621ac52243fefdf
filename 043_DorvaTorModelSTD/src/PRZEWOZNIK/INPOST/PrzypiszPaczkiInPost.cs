/*
 * Hands each list a fresh list of the packages whose IdListu equals its ID. That list is empty
 * when none match, and packages matching no list are left out.
 */
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.INPOST
{
    public static class PrzypiszPaczkiInPost
    {
        public static void DoListow(List<ListInPost> listy, List<PodpaczkaInPost> paczki)
        {
            foreach (var list in listy)
            {
                var paczkiDlaListy = paczki.Where(pac => pac.IdListu == list.ID).ToList();

                list.SetPaczki(paczkiDlaListy);
            }
        }
    }
}

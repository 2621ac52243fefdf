/*
 * Gives each list the records whose IdListu equals its ID, scanning every record once per list. A
 * list with no match gets an empty list, and a record whose IdListu matches no list is skipped.
 */
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.PRZEWOZNIK.SUUS
{
    public static class PrzypiszPaczkiSuus
    {
        public static void DoListow(List<ListSuus> listy, List<PodpaczkaSuus> paczki)
        {
            foreach (ListSuus list in listy)
            {
                List<PodpaczkaSuus> lPaczki = paczki.Where(pac => pac.IdListu == list.ID).ToList();

                list.SetPaczki(lPaczki);
            }
        }
    }
}

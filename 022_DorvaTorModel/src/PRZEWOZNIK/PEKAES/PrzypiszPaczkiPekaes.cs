/*
 * Groups parcels under their lists: for each list, the parcels whose IdListu equals the list's ID
 * are collected and passed to that list's SetPaczki.
 */
using System.Collections.Generic;
using System.Linq;
namespace DorvaTor.Model.PRZEWOZNIK.PEKAES
{
    public static class PrzypiszPaczkiPekaes
    {
        public static void DoListow(List<ListPekaes> listy, List<PodpaczkaPekaes> paczki)
        {
            foreach (ListPekaes list in listy)
            {
                List<PodpaczkaPekaes> paczkiNalezaceDoListuSkanuj = paczki.Where(pac => pac.IdListu == list.ID).ToList();
                list.SetPaczki(paczkiNalezaceDoListuSkanuj);
            }
        }
    }
}

/*
 * Gives each FedEx list the packages whose IdListu equals its ID; lists without matches get an
 * empty list, and packages that match no list are attached nowhere.
 */
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX
{
    public static class PrzypiszPaczki
    {
        public static void DoListow(List<RekordListuFedEx> listy, List<RekordPaczkiFedEx> paczki)
        {
            foreach (var list in listy)
            {
                var paczkiList = paczki.Where(pac => pac.IdListu == list.ID).ToList();
                list.SetPaczki(paczkiList);
            }
        }
    }
}

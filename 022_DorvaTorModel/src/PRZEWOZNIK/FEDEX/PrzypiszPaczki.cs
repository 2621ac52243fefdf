/*
 * Groups packages under their waybills by matching each package's IdListu against each waybill's
 * ID.
 */
namespace DorvaTor.Model.PRZEWOZNIK.FEDEX
{
    using System.Collections.Generic;
    using System.Linq;

    public static class PrzypiszPaczki
    {
        public static void DoListow(List<RekordListuFedEx> listy, List<RekordPaczkiFedEx> paczki)
        {
            foreach (var list in listy)
            {
                // A waybill with no match gets an empty list, and packages that match no waybill
                // are dropped.
                var paczkiNaList = paczki.Where(pac => pac.IdListu == list.ID).ToList();

                list.SetPaczki(paczkiNaList);
            }
        }
    }
}

/*
 * Distributes parcels among shipping lists by matching each parcel's list ID against the list's
 * own ID.
 */
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.PRZEWOZNIK.INPOST
{
    public static class PrzypiszPaczkiInPost
    {
 
        public static void DoListow(List<ListInPost> listy, List<PodpaczkaInPost> paczki)
        {         
            foreach (var list in listy)
            {
                // The list is cast to DaneNadania to read its ID; a list with no matching parcels
                // gets an empty list.
                var lista = paczki.Where(pac => pac.IdListu == ((DaneNadania)list).ID).ToList();
                list.SetPaczki(lista);
            }
        }
    }
}

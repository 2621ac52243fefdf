using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.PRZEWOZNIK.UPS;

namespace DorvaTor.Model.PRZEWOZNIK.UPS
{
    public static class PrzypiszPaczkiUps
    {
        /// <summary>
        /// Każdy list dostaje paczki o swoim IdListu; list bez paczek dostaje pustą listę.
        /// </summary>
        public static void DoListow(List<ListUps> listy, List<PodpaczkaUps> paczki)
        {
            foreach (var list in listy)
            {
                list.SetPaczki(paczki.Where(pac => pac.IdListu == list.ID).ToList());
            }
        }
    }
}

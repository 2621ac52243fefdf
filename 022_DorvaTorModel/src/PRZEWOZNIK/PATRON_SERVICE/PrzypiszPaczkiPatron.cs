using System.Linq;
using System.Collections.Generic;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE {
    /// <summary>
    /// Klasa <see cref="PrzypiszPaczkiPatron"/>.
    /// </summary>
    public static class PrzypiszPaczkiPatron {

        /// <summary>
        /// Metoda DoListow.
        /// </summary>
        /// <param name="listy">
        /// Parametr listy typu List&lt;ListPatron&gt;.
        /// </param>
        /// <param name="paczki">
        /// Parametr paczki typu List&lt;PodpaczkaPatron&gt;.
        /// </param>
        public static void DoListow(List<ListPatron> listy, List<PodpaczkaPatron> paczki) {
            // Each list gets exactly the parcels whose IdListu equals its ID. A list with no match
            // receives an empty list, and parcels matching no list are not assigned. The work is
            // lists × parcels.
            foreach (var list in listy) {
                List<PodpaczkaPatron> paczkiPrzypisane = paczki.Where(pac => pac.IdListu == list.ID).ToList();
                list.SetPaczki(paczkiPrzypisane);
            }
        }

    }

}

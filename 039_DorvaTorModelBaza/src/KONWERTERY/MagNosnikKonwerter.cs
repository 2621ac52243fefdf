/*
 * Maps MagNosnik carrier rows to Nosnik models, either one at a time or as a list that calls the
 * single-row overload for each element.
 */
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.ModelSTD.NOSNIKI;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.Baza.KONWERTERY
{
    static class MagNosnikKonwerter
    {
        public static List<Nosnik> NaNosnik(List<MagNosnik> pobrane)
        {
            // A null or empty input gives an empty list.
            if(pobrane == null || !pobrane.Any())
            {
                return new List<Nosnik>();
            }

            List<Nosnik> zwrot = new List<Nosnik>();
            foreach (MagNosnik rekord in pobrane)
            {
                Nosnik jeden = NaNosnik(rekord);
                zwrot.Add(jeden);
            }

            return zwrot;
        }

        /// <summary>
        /// Expects a non-null row. CzyWidoczny is true only for the exact string "1".
        /// </summary>
        public static Nosnik NaNosnik(MagNosnik pobrany)
        {
            return new Nosnik()
            {
                Id = pobrany.Id,
                IdTypu = pobrany.IdTypu,
                Nazwa = pobrany.Nazwa,
                CzyWidoczny = pobrany.CzyWidoczny == "1"
            };
        }
    }
}

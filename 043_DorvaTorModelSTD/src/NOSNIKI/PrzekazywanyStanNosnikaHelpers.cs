/*
 * Merges the documents listed on several carriers into one list without repeats.
 */
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;

namespace DorvaTor.ModelSTD.NOSNIKI
{
    public static class PrzekazywanyStanNosnikaHelpers
    {
        /// <summary>
        /// Dokumenty ze wszystkich nośników, każdy identyfikator raz.
        /// </summary>
        public static List<ReferencjaDokumentu> GetDokumentyZNosnikow(List<PrzekazywanyStanNosnika> nosniki)
        {
            if (nosniki == null)
                return new List<ReferencjaDokumentu>();

            // Carriers with a null list are skipped, and grouping by Id keeps the first reference
            // in carrier order: Id 5 on carrier A and then B yields A's entry.
            return nosniki.Where(x => x.Dokumenty != null)
                .SelectMany(x => x.Dokumenty)
                .GroupBy(x => x.Id)
                .Select(x => x.First())
                .ToList();
        }
    }
}

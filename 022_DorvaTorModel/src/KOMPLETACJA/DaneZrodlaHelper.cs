using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.COMMON;

namespace DorvaTor.Model.KOMPLETACJA
{
    /// <summary>
    /// Compares the source documents of a picking with those of a document.
    /// </summary>
    public static class DaneZrodlaHelper
    {
        /// <summary>
        /// True when both lists name the same source documents (same Id, kind and database), in
        /// any order. Null entries are skipped.
        /// </summary>
        public static bool Porownaj(List<DaneZrodla> pierwsze, List<DaneZrodla> drugie)
        {
            var klucze1 = pierwsze.Where(d => d != null).Select(Klucz).Distinct().ToList();
            var klucze2 = drugie.Where(d => d != null).Select(Klucz).Distinct().ToList();
            return klucze1.Count == klucze2.Count && !klucze1.Except(klucze2).Any();
        }

        private static string Klucz(DaneZrodla dane)
        {
            return $"{dane.Rodzaj}|{dane.NazwaBazy}|{dane.Id}";
        }
    }
}

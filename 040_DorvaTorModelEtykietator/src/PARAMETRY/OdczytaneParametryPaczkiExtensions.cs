/*
 * Computes totals for a list of read package entries, where each entry has a count and a
 * per-package weight.
 */
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.Etykietator.PARAMETRY
{
    public static class OdczytaneParametryPaczkiExtensions
    {
        public static decimal GetLacznaWaga(this List<OdczytaneParametryPaczki> paczki)
        {
            // Each entry adds count times weight: 3 packages of 2.5 add 7.5; an empty list gives
            // 0.
            return paczki.Sum((x) => x.Liczba * x.Waga);
        }

        public static int GetLiczbaPaczek(this List<OdczytaneParametryPaczki> paczki)
        {
            return paczki.Sum((x) => x.Liczba);
        }
    }
}

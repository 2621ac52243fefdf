/*
 * Extension methods that take the active values of one predefined dictionary from a flat list of
 * dictionary values. They turn those values into name items or name-and-description items, then
 * search or join the items by Nazwa.
 */
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.SLOWNIKI.ENUMS;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.ModelSTD.SLOWNIKI
{
    public static class SlownikiHelpers
    {
        public static List<WartoscSlownikaNazwa> GetNazwy(this List<WartoscSlownika> wszystkieWartosci, SlownikDefionowany idSlownika)
        {
            // The enum is cast to int and compared with IdSlownika, so enum values must equal the
            // stored dictionary IDs. Entries with Audyt.CzyAktywny false are dropped.
            return wszystkieWartosci.Where(x => x.IdSlownika == (int) idSlownika && x.Audyt.CzyAktywny).Select(x => x.GetNazwa()).ToList();
        }

        public static List<WartoscSlownikaNazwaOpis> GetNazwaOpis(this List<WartoscSlownika> wszystkieWartosci, SlownikDefionowany idSlownika)
        {
            return wszystkieWartosci.Where(x => x.IdSlownika == (int) idSlownika && x.Audyt.CzyAktywny).Select(x => x.GetNazwaOpis()).ToList();
        }

        /// <summary>
        /// Unlike the overload above, this converts every value without any dictionary or activity
        /// filter.
        /// </summary>
        public static List<WartoscSlownikaNazwaOpis> GetNazwaOpis(this List<WartoscSlownika> wszystkie)
        {
            return wszystkie.Select(x => x.GetNazwaOpis()).ToList();
        }

        public static bool CzyZawieraWartosc(this List<WartoscSlownikaNazwaOpis> wartosci, string szukanaWartosc)
        {
            // Exact, case-sensitive comparison on Nazwa only; Opis is ignored.
            return wartosci.Any(x => x.Nazwa == szukanaWartosc);
        }

        public static string GetWartosciPoPrzecinku(this List<WartoscSlownikaNazwaOpis> wartosci)
        {
            return Laczenie.ZlaczStringi(wartosci.Select(x => x.Nazwa).ToList(), ", ");
        }
    }
}

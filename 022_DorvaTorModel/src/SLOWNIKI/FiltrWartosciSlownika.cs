/*
 * Static filters that narrow a list of dictionary values to one predefined dictionary by comparing
 * IdSlownika with the enum's integer value, with GetAktywne also keeping only active entries. Null
 * or empty input yields a new empty list, never null.
 */
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.SLOWNIKI.ENUMS;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.SLOWNIKI
{
    public class FiltrWartosciSlownika
    {
        public static List<WartoscSlownika> GetAktywne(List<WartoscSlownika> wszystkie, SlownikDefionowany slownik)
        {
            if (wszystkie == null || !wszystkie.Any())
            {
                return new List<WartoscSlownika>();
            }
            else
            {
                return wszystkie.Where(x => x.Audyt.CzyAktywny == true && x.IdSlownika == (int)slownik).ToList();
            }
        }

        public static List<WartoscSlownika> Get(List<WartoscSlownika> wszystkie, SlownikDefionowany slownik)
        {
            if (wszystkie == null || !wszystkie.Any())
            {
                return new List<WartoscSlownika>();
            }
            else
            {
                // Unlike GetAktywne, inactive values are kept here.
                return wszystkie.Where(x => x.IdSlownika == (int)slownik).ToList();
            }
        }
    }
}

/*
 * Fetches the values of one predefined dictionary, or of several at once, returning a different
 * entry type for the multi-dictionary call.
 */
using System.Collections.Generic;
using DorvaTor.ModelSTD.SLOWNIKI.ENUMS;

namespace DorvaTor.ModelSTD.SLOWNIKI
{
    public interface IPobieranieSlownikaCore
    {
        List<WartoscSlownikaNazwa> GetWartosciSlownika(SlownikDefionowany slownik);
        List<WartoscSlownikaNazwaOpisId> GetWartosciSlownikow(List<SlownikDefionowany> slowniki);
    }
}

/*
 * Returns the document states a user may set by hand: Wydano, Skompletowano and BrakTowaru. Each
 * call builds a fresh list, so callers may change it freely.
 */
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.MAGAZYN.STANY
{
    public class StanyDokumentuKompletacjiZMagazynu
    {
        public static List<StanKompletacjiDokumentu> DoZmianyRecznej()
        {
            return new List<StanKompletacjiDokumentu>()
            {
                StanKompletacjiDokumentu.Wydano,
                StanKompletacjiDokumentu.Skompletowano,
                StanKompletacjiDokumentu.BrakTowaru
            };
        }
    }
}

/*
 * Lets an object hand back its document items as a list.
 */
using DorvaTor.SUBIEKT_GT.MODEL.POZYCJE;
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    public interface IZwracajacyPozycjeDokumentuSubiektGt
    {
        List<PozycjaDokumentuSubiektGt> GetPozycje();
    }
}

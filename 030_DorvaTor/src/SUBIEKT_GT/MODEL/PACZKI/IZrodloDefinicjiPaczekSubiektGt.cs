using DorvaTor.SUBIEKT_GT.MODEL.POZYCJE;
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_GT.MODEL.PACZKI
{
    /// <summary>
    /// A source of document lines from which packages are defined.
    /// </summary>
    public interface IZrodloDefinicjiPaczekSubiektGt
    {
        List<PozycjaDokumentuSubiektGt> GetPozycje();
    }
}

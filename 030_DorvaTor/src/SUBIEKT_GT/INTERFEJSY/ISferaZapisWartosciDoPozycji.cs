/*
 * Declares writing a list of values into a document's item lines, returning overall success.
 */
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    public interface ISferaZapisWartosciDoPozycji
    {
        bool ZapiszWartosciWPozycjach(long idDokumentu, int IdMagazynu, List<MODEL.WartosciDoPozycjiSubiektGt> wartosci);
    }
}

/*
 * Declares reads of final documents: the final document of one order, or a list that pairs final
 * documents with their sources, filtered by date, id, number and order id.
 */
using DorvaTor.SUBIEKT_GT.MODEL;
using System;
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    public interface ISubiektGtPobierzDaneDokumentuKoncowego
    {
        InfoODokumencieSubiektGt PobierzDaneDokumentuKoncowego(int idZamowienia);
        List<KoncowyZeZrodlowymSubiektGt> PobierzDaneDokumentowKoncowych(DateTime dataOd, long odIdKoncowego, string numerKoncowy, long idZamowienia);
    }
}

using System.Collections.Generic;
using System.Linq;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT.MODEL
{
    /// <summary>
    /// Finds, among the fetched documents, those that can go in one shipment with the given one:
    /// other documents of the same recipient that have no list yet. The time window is already
    /// applied by the caller's fetch (LiczbaDniDoWyszukiwania).
    /// </summary>
    public static class WyszukiwaniePodobnychDokumentow
    {
        public static List<DokumentSubiektGT> Wyszukaj(UstawieniaLaczeniaDokumentowSubiektGt ustawienia, List<DokumentSubiektGT> dokumenty, DokumentSubiektGT dokument)
        {
            if (ustawienia == null || dokumenty == null || dokument == null)
            {
                return new List<DokumentSubiektGT>();
            }

            return dokumenty
                .Where(x => x.ID != dokument.ID)
                .Where(x => x.IdOdbiorcy == dokument.IdOdbiorcy)
                .Where(x => x.Stan == Model.COMON.ENUMS.StanPobranegoDokumentu.BezLP)
                .ToList();
        }
    }
}

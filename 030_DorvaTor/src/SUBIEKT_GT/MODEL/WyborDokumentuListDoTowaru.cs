/*
 * Picks one document from a list by one of two mutually exclusive orderings; the ID is the last
 * sort key, so ties resolve the same way every time.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.SUBIEKT_GT.MODEL
{
    public class WyborDokumentuListDoTowaru
    {
        public DokumentSubiektGT Wytypuj(bool poIlosci, bool poDacieIIlosci, List<DokumentSubiektGT> dokumenty)
        {
            if (poIlosci && poDacieIIlosci)
            {
                throw new InvalidOperationException("Nie można wytypować dokumentu po dwóch opcjach jednocześnie");
            }

            if (poIlosci)
            {
                // The lowest IloscTowaru wins. An empty list gives null through FirstOrDefault.
                return dokumenty.OrderBy(x => x.IloscTowaru).ThenBy(x => x.ID).FirstOrDefault();
            }

            if (poDacieIIlosci)
            {
                return dokumenty.OrderBy(x => x.DataWystawienia)
                    .ThenBy(x => x.IloscTowaru)
                    .ThenBy(x => x.ID).FirstOrDefault();
            }

            // With neither option set, no document is chosen.
            return null;
        }
    }
}

/*
 * Collects the configured warehouse-document sources in a list and finds one by its source id;
 * Dodaj refuses a null source or one whose id is already present, and the lookups return null
 * instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.ModelSTD.WYDANIA.ZRODLO
{
    /// <summary>
    /// Skonfigurowane źródła dokumentów magazynowych, wyszukiwane po identyfikatorze źródła.
    /// </summary>
    public class AgregatZrodelDokumentowMagazynowych
    {
        public AgregatZrodelDokumentowMagazynowych()
        {
            Zrodla = new List<IZrodloDokumentowMagazynowych>();
        }

        public List<IZrodloDokumentowMagazynowych> Zrodla { get; private set; }

        public void Dodaj(IZrodloDokumentowMagazynowych zrodlo)
        {
            if (zrodlo == null)
                throw new ArgumentNullException(nameof(zrodlo));

            // Duplicates are found through Get, so ids differing only in letter case count as
            // different sources; a repeated id throws a plain Exception.
            if (Get(zrodlo.getIdZrodla()) != null)
                throw new Exception($"Źródło o identyfikatorze {zrodlo.getIdZrodla()} zostało już dodane");

            Zrodla.Add(zrodlo);
        }

        /// <summary>
        /// Zwraca null, gdy nie ma źródła o podanym identyfikatorze.
        /// </summary>
        public IZrodloDokumentowMagazynowych Get(string idZrodla)
        {
            // Ordinal comparison means an exact, case-sensitive match of the source id.
            return Zrodla.FirstOrDefault(x => string.Equals(x.getIdZrodla(), idZrodla, StringComparison.Ordinal));
        }

        public DaneZrodlaDokumentow GetReferencja(string idZrodla)
        {
            // Null when no source has this id; otherwise the source's own reference.
            return Get(idZrodla)?.GetReferencja();
        }
    }
}

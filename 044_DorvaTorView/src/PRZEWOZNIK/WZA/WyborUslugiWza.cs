using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.WYJATKI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.View.PRZEWOZNIK.WZA
{
    /// <summary>
    /// Picks the WZA services mapped to a document's attribute text, keeping those whose cash on
    /// delivery matches the document's.
    /// </summary>
    public class WyborUslugiWza
    {
        private readonly List<TekstNaReferencjeSposobuDostawyWza> _mapowania;

        public WyborUslugiWza(List<TekstNaReferencjeSposobuDostawyWza> mapowania)
        {
            _mapowania = mapowania ?? new List<TekstNaReferencjeSposobuDostawyWza>();
        }

        /// <summary>
        /// Texts are compared trimmed and without regard to case. Throws KomunikatException when
        /// no mapping of the text has a service with the same cash on delivery.
        /// </summary>
        public List<ReferencjaUslugiDostawyWza> Wybierz(string wartoscAtrybutu, bool czyDokumentZaPobraniem)
        {
            var tekst = (wartoscAtrybutu ?? string.Empty).Trim();
            var uslugi = _mapowania
                .Where(x => x.Referencja != null && string.Equals((x.Tekst ?? string.Empty).Trim(), tekst, StringComparison.OrdinalIgnoreCase))
                .Where(x => x.CzyZaPobraniem() == czyDokumentZaPobraniem)
                .Select(x => x.Referencja)
                .ToList();

            if (!uslugi.Any())
            {
                throw new KomunikatException($"Brak mapowania wartości '{wartoscAtrybutu}' na usługę WZA {(czyDokumentZaPobraniem ? "za pobraniem" : "bez pobrania")}");
            }

            return uslugi;
        }
    }
}

/*
 * Picks the single packaging conversion matching a barcode and product id from the list passed in.
 * It returns null when the list is null or empty, or when nothing matches. It throws when more
 * than one rule matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.KOMPLETACJA
{
    public class WyborPrzelicznikaKoduDodatkowego
    {
        private List<PrzelicznikOpakowaniaZbiorczego> _przelicznikiOpakowan;

        public WyborPrzelicznikaKoduDodatkowego(List<PrzelicznikOpakowaniaZbiorczego> przelicznikiOpakowan)
        {
            // Keeps the caller's list reference, so later changes to that list affect later
            // lookups.
            _przelicznikiOpakowan = przelicznikiOpakowan;
        }

        public PrzelicznikOpakowaniaZbiorczego Wybierz(string kodKreskowy, string idTowaru)
        {
            if (_przelicznikiOpakowan == null || !_przelicznikiOpakowan.Any())
            {
                return null;
            }

            // The int id is turned into text before comparing, so "007" does not match 7. Barcodes
            // match case-sensitively.
            var przeliczniki = _przelicznikiOpakowan.Where(x => x.IdTowaru.ToString() == idTowaru && x.KodKreskowy == kodKreskowy).ToList();

            if (!przeliczniki.Any())
            {
                return null;
            }

            if (przeliczniki.Count == 1)
            {
                return przeliczniki.FirstOrDefault();
            }

            // Two or more matches are treated as a configuration error and end the lookup with an
            // exception instead of choosing one.
            throw new InvalidOperationException(string.Format("Dla towaru o id {0} i kodu kreskowego '{1}' wykryto wiele przelicznikó ({2}). Może być tylko jeden.", idTowaru, kodKreskowy, przeliczniki.Count));
        }
    }
}

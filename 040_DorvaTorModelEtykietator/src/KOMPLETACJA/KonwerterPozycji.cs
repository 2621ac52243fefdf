/*
 * Turns the goods read from a source into completion items, one item per goods entry in the same
 * order, with grouping switched on for each item.
 */
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.Etykietator.KOMPLETACJA
{
    using DorvaTor.Model.Etykietator.PARAMETRY;
    using DorvaTor.Model.INTERFEJSY;
    using DorvaTor.Model.KOMPLETACJA;

    public static class KonwerterPozycji
    {
        public static List<IPozycjaDoKompletacji> Konwertuj(List<OdczytaneParametryTowarow> towary)
        {
            // A null or empty input gives a new empty list rather than null, so callers can
            // iterate the result directly.
            if (towary == null || towary.Any() == false)
            {
                return new List<IPozycjaDoKompletacji>();
            }

            List<IPozycjaDoKompletacji> result = new List<IPozycjaDoKompletacji>();

            foreach (OdczytaneParametryTowarow towar in towary)
            {
                var nowyTowar = KonwertujTowar(towar);
                result.Add(nowyTowar);
            }

            return result;
        }

        private static PozycjaDoKompletacji KonwertujTowar(OdczytaneParametryTowarow towar)
        {
            // A null goods entry yields a null element, which Konwertuj still adds, so the result
            // keeps the input's length.
            if (towar == null)
            {
                return null;
            }

            return new PozycjaDoKompletacji
            {
                IdAsortymentu = towar.Id.ToString(),
                Nazwa = towar.Nazwa,
                OpisPozycji = towar.Opis,
                Symbol = towar.Symbol,
                Ilosc = towar.Ilosc,
                JednostkaMiary = towar.JednostkaMiary,
                Kod = towar.EAN,
                CzyGrupowac = true
            };
        }
    }
}

/*
 * Merges a carrier's document lines and the goods packed on the carrier into one row per product
 * ID. Document quantities and carrier quantities are summed separately, so each row's difference
 * can be read. A row is created the first time its ID appears, taking symbol, name and unit from
 * that first source.
 */
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.NOSNIKI;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;

namespace DorvaTor.View.WYDANIA
{
    /// <summary>
    /// Rozlicza zawartość nośnika po towarach: sumuje ilości z pozycji dokumentów nośnika i ilości
    /// odłożone do nośnika, po jednym wierszu na towar.
    /// </summary>
    public class RozliczenieNosnikaService
    {
        public List<RozliczenieTowaru> Rozlicz(NosnikZZawartoscia nosnik)
        {
            // With no document lines, every row has zero on the document side.
            return Rozlicz(nosnik, new List<PozycjaDokumentuMagazynowego>());
        }

        public List<RozliczenieTowaru> Rozlicz(NosnikZZawartoscia nosnik, List<PozycjaDokumentuMagazynowego> pozycjeDokumentow)
        {
            var rozliczenie = new Dictionary<string, RozliczenieTowaru>();
            // Document lines are processed first, so for a product found in both sources the
            // symbol, name and unit come from a document line.
            foreach (var pozycja in pozycjeDokumentow ?? new List<PozycjaDokumentuMagazynowego>())
            {
                var towar = Pobierz(rozliczenie, pozycja.IdTowaruZrodla, pozycja.SymbolTowaru, pozycja.NazwaTowaru, pozycja.JednostkaMiary);
                towar.IloscNaDokumentach += pozycja.Ilosc;
            }
            foreach (var towarWNosniku in nosnik.Towary ?? new List<TowarWNosniku>())
            {
                var towar = Pobierz(rozliczenie, towarWNosniku.IdTowaru, towarWNosniku.SymbolTowaru, towarWNosniku.NazwaTowaru, towarWNosniku.Jm);
                towar.IloscWNosniku += towarWNosniku.Ilosc;
            }
            return rozliczenie.Values.ToList();
        }

        private static RozliczenieTowaru Pobierz(Dictionary<string, RozliczenieTowaru> rozliczenie, string idTowaru, string symbol, string nazwa, string jm)
        {
            // A null ID maps to the same key as an empty one. For example, lines with IDs null and
            // "" and quantities 2 and 3 give one row holding 5.
            var klucz = idTowaru ?? string.Empty;
            if (!rozliczenie.TryGetValue(klucz, out var towar))
            {
                towar = new RozliczenieTowaru { IdTowaru = idTowaru, SymbolTowaru = symbol, NazwaTowaru = nazwa, Jm = jm };
                rozliczenie.Add(klucz, towar);
            }
            return towar;
        }
    }
}

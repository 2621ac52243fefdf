/*
 * Holds raw statuses, handling attempts and saved source data in one container, and turns handling
 * attempts into joined result rows. FiltrujBledne keeps only attempts whose CzySukces is false.
 * FiltrujWszystkie keeps every attempt. Both pass the chosen attempts to FiltrujDlaObslug, which
 * looks up the matching status and source for each attempt by id.
 */
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.STATUSY.ENUMS;

namespace DorvaTor.ModelSTD.STATUSY
{
    /// <summary>
    /// Zawiera wszelkie potrzebne dane
    /// Która obsługa pod którym numerem, ze statusem i w którym miejscu.
    /// </summary>
    public class DaneDoObslugiStatusow
    {
        /// <summary>
        /// All three lists start empty, so a fresh instance can be filtered at once. Assigning null
        /// to any of them later makes the filters throw.
        /// </summary>
        public DaneDoObslugiStatusow()
        {
            Zrodla = new List<ZapisaneDaneZrodla>();
            Obslugi = new List<StanObslugiStatusu>();
            Statusy = new List<StatusDoObsluzenia>();
        }

        public List<StatusDoObsluzenia> Statusy { get; set; }

        /// <summary>
        /// Do identyfikacji statusu należy odnieść się do pola StanObslugiStatusu.IdZmianyStatusu
        /// </summary>
        public List<StanObslugiStatusu> Obslugi { get; set; }
        public List<ZapisaneDaneZrodla> Zrodla { get; set; }
    }

    public class FiltrowanieDanychService
    {
        public static List<DanePrzetworzonegoStatusu> FiltrujBledne(DaneDoObslugiStatusow daneZrodlowe)
        {
            var wybraneObslugi = daneZrodlowe.Obslugi.Where(x => !x.CzySukces).ToList();
            // With no failed attempts this returns an empty list straight away; FiltrujDlaObslug
            // would give the same empty result.
            if (!wybraneObslugi.Any()) return new List<DanePrzetworzonegoStatusu>();
            return FiltrujDlaObslug(wybraneObslugi, daneZrodlowe);
        }

        private static List<DanePrzetworzonegoStatusu> FiltrujDlaObslug(List<StanObslugiStatusu> wybraneObslugi, DaneDoObslugiStatusow daneZrodlowe)
        {
            var wynik = new List<DanePrzetworzonegoStatusu>();
            // One row per attempt, in input order. For example, three attempts give three rows,
            // even when some have no matching status or source.
            foreach (var obsluga in wybraneObslugi)
            {
                var dane = new DanePrzetworzonegoStatusu();
                dane.DanePrzetworzenia = obsluga;
                // Join by id: IdZmianyStatusu against Statusy.Id, and IdZrodloStan against
                // Zrodla.Id. If ids repeat, the first match wins. An unmatched status leaves
                // DaneStatusu null, so consumers must allow such rows.
                dane.DaneStatusu = daneZrodlowe.Statusy.FirstOrDefault(x => x.Id == obsluga.IdZmianyStatusu);
                dane.DaneZrodla = daneZrodlowe.Zrodla.FirstOrDefault(x => x.Id == obsluga.IdZrodloStan);

                wynik.Add(dane);
            }

            return wynik;
        }

        public static List<DanePrzetworzonegoStatusu> FiltrujWszystkie(DaneDoObslugiStatusow daneZrodlowe)
        {
            return FiltrujDlaObslug(daneZrodlowe.Obslugi, daneZrodlowe);
        }
    }

    public class DanePrzetworzonegoStatusu
    {
        public StanObslugiStatusu DanePrzetworzenia { get; set; }
        public StatusDoObsluzenia DaneStatusu { get; set; }
        public ZapisaneDaneZrodla DaneZrodla { get; set; }
    }
}

/*
 * Builds one result object from fetched source data, each part read through its own mapping. The
 * recipient address and the general parameters come from a single row. The package and goods
 * tables each add one entry per row. The first overload takes that row and both tables from a
 * record-tables holder and passes them to the second.
 */
using System.Data;
using DorvaTor.Model.Etykietator.POBIERANIE;

namespace DorvaTor.Model.Etykietator.PARAMETRY
{
    /// <summary>
    /// Wykonywuje odczyt danych z poszczególnych kolumn.
    /// </summary>
    public class OdczytywanieParametrowService
    {
        public OdczytaneParametryStaleZeZrodla Odczytaj(TabeleRekordu tabeleRekordu,
            MapowaniaParametrowZeZrodla mapowania)
        {
            // Only the first fetched record row is read; an empty table makes Rows[0] throw.
            return Odczytaj(tabeleRekordu.PobraneRekordy.Rows[0],
                tabeleRekordu.PobraneRekordyPaczek,
                tabeleRekordu.PobraneRekordyTowarow,
                mapowania);
        }

        public OdczytaneParametryStaleZeZrodla Odczytaj(DataRow dr,
            DataTable dtPaczki,
            DataTable dtTowary,
            MapowaniaParametrowZeZrodla mapowania)
        {
            OdczytaneParametryStaleZeZrodla result = new OdczytaneParametryStaleZeZrodla();

            result.Odbiorca = OdczytanyAdresOdbiorcyZeZrodla.Odczytaj(dr, mapowania.Odbiorca);
            result.Parametry = OdczytaneParametrowZeZrodla.Odczytaj(dr, mapowania.Parametry);

            // A null or empty table is skipped, and entries are added in table row order.
            if (dtPaczki != null && dtPaczki.Rows.Count > 0)
            {
                foreach (DataRow item in dtPaczki.Rows)
                {
                    OdczytaneParametryPaczki paczki = OdczytaneParametryPaczki.Odczytaj(item, mapowania.Paczki);
                    result.Paczki.Add(paczki);
                }
            }

            if (dtTowary != null && dtTowary.Rows.Count > 0)
            {
                foreach (DataRow item in dtTowary.Rows)
                {
                    OdczytaneParametryTowarow towary = OdczytaneParametryTowarow.Odczytaj(item, mapowania.Towary);
                    result.Towary.Add(towary);
                }
            }

            return result;
        }
    }
}

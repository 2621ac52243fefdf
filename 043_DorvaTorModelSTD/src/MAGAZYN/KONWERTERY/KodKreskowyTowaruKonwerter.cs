/*
 * Turns barcode rows of a DataTable into KodKreskowyTowaru objects. ZTabeliZrodla walks every row
 * in order and hands each one to ZWierszaZrodlaMagazynu, which reads the code, item id and unit
 * columns as text and fixes the quantity at one.
 */
using DorvaTor.ModelSTD.MAGAZYN.KOLUMNY;
using System.Collections.Generic;
using System.Data;

namespace DorvaTor.ModelSTD.MAGAZYN.KONWERTERY
{
    public static class KodKreskowyTowaruKonwerter
    {
        public static List<KodKreskowyTowaru> ZTabeliZrodla(DataTable tabela)
        {
            // A null or empty table gives a new empty list rather than null, so callers can loop
            // over the result without a check.
            if (tabela == null || tabela.Rows.Count == 0) return new List<KodKreskowyTowaru>();
            var result = new List<KodKreskowyTowaru>();
            foreach (DataRow rowKodKreskowy in tabela.Rows)
            {
                KodKreskowyTowaru towar = ZWierszaZrodlaMagazynu(rowKodKreskowy);
                result.Add(towar);
            }
            return result;
        }

        public static KodKreskowyTowaru ZWierszaZrodlaMagazynu(DataRow wiersz)
        {
            if (wiersz == null) return null;

            // Ilosc is always 1 whatever the row holds, and a DBNull cell becomes an empty string
            // through ToString.
            return new KodKreskowyTowaru() {
                Ilosc = 1.0M,
                Kod = wiersz[KolKodKreskowyMag.KOD_KRESKOWY].ToString(),
                IdTowaru = wiersz[KolKodKreskowyMag.ID_TOWARU].ToString(),
                JednostkaMiary = wiersz[KolKodKreskowyMag.JEDN_MIARY].ToString()
            };
        }
    }
}

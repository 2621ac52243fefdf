/*
 * Describes one component of a kit, together with the component item's descriptive and size data,
 * and is built from a database row by Konwertuj.
 */
using System;
using System.Data;

namespace DorvaTor.SUBIEKT_GT.MODEL.TOWAR
{
    [Serializable]
    public class SkladnikKommpletuSubiektGt
    {
        public int Id { get; set; }
        public int IdKompletu { get; set; }
        public int IdSkladnika { get; set; }
        public decimal Ilosc { get; set; }

        public string SymbolTowaru { get; set; }
        public string NazwaTowaru { get; set; }
        public string OpisTowaru { get; set; }
        public string JednostkaMiary { get; set; }
        public string KodKreskowy { get; set; }

        public decimal WagaTowaru { get; set; }
        public int IdRodzajuTowaru { get; set; }

        public decimal ObjetoscTowaru { get; set; }
        public decimal WysokoscTowaru { get; set; }
        public decimal SzerokoscTowaru { get; set; }
        public decimal GlebokoscTowaru { get; set; }

        public static SkladnikKommpletuSubiektGt Konwertuj(DataRow dr)
        {
            // The id, kit, component and quantity columns are converted directly and throw if they
            // hold DBNull. Text columns become empty strings on DBNull through ToString. The
            // weight, kind and dimension columns fall back to 0. A row that lacks any of the named
            // columns fails at the indexer, so the query must return all of them.
            return new SkladnikKommpletuSubiektGt()
            {
                Id = Convert.ToInt32(dr["KOM_ID"]),
                IdKompletu = Convert.ToInt32(dr["KOM_ID_KOMPLETU"]),
                IdSkladnika = Convert.ToInt32(dr["KOM_ID_SKLADNIKA"]),
                Ilosc = Convert.ToDecimal(dr["KOM_LICZTA_SZTUK"]),
                SymbolTowaru = dr["TOW_SYMBOL"].ToString(),
                NazwaTowaru = dr["TOW_NAZWA"].ToString(),
                OpisTowaru = dr["TOW_OPIS"].ToString(),
                JednostkaMiary = dr["TOW_JM"].ToString(),
                KodKreskowy = dr["TOW_KOD_KRESKOWY"].ToString(),
                WagaTowaru = (dr["TOW_MASA"] != DBNull.Value) ? Convert.ToDecimal(dr["TOW_MASA"]) : 0M,
                IdRodzajuTowaru = (dr["TOW_RODZAJ"] != DBNull.Value) ? Convert.ToInt32(dr["TOW_RODZAJ"]) : 0,
                ObjetoscTowaru = (dr["TOW_OBJETOSC"] != DBNull.Value) ? Convert.ToDecimal(dr["TOW_OBJETOSC"]) : 0M,
                WysokoscTowaru = (dr["TOW_WYSOKOSC"] != DBNull.Value) ? Convert.ToDecimal(dr["TOW_WYSOKOSC"]) : 0M,
                SzerokoscTowaru = (dr["TOW_SZEROKOSC"] != DBNull.Value) ? Convert.ToDecimal(dr["TOW_SZEROKOSC"]) : 0M,
                GlebokoscTowaru = (dr["TOW_GLEBOKOSC"] != DBNull.Value) ? Convert.ToDecimal(dr["TOW_GLEBOKOSC"]) : 0M,
            };
        }
    }
}

/*
 * Builds one product-feature record from a database row, reading the product id, feature id and
 * feature name from fixed column names.
 */
using System;
using System.Data;

namespace DorvaTor.SUBIEKT_GT.MODEL.TOWAR
{
    [Serializable]
    public class CechaTowaruSubiektGt
    {
        public CechaTowaruSubiektGt()
        {
        }
        public int IdTowaru { get; set; }
        public int IdCechy { get; set; }
        public string NazwaCechy { get; set; }

        public static CechaTowaruSubiektGt Konwertuj(DataRow dr)
        {
            // A DBNull id throws on conversion, but a DBNull name becomes an empty string through
            // ToString.
            return new CechaTowaruSubiektGt() { IdTowaru = Convert.ToInt32(dr["cht_IdTowar"]), IdCechy = Convert.ToInt32(dr["cht_IdCecha"]), NazwaCechy = dr["ctw_Nazwa"].ToString() };
        }
    }
}

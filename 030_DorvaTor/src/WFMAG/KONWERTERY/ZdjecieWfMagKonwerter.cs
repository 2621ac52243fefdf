/*
 * Builds ZdjecieWfMag image records from a DataTable. The table overload maps each row, in order,
 * through the row overload, and a null or empty table gives an empty list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;

namespace DorvaTor.WFMAG.KONWERTERY
{
    public class ZdjecieWfMagKonwerter
    {
        public static List<ZdjecieWfMag> Konwertuj(DataTable dt)
        {
            if (dt == null || dt.Rows.Count == 0)
                return new List<ZdjecieWfMag>();

            var ret = new List<ZdjecieWfMag>();
            foreach (DataRow row in dt.Rows)
            {
                var zdjecie = Konwertuj(row);
                ret.Add(zdjecie);
            }

            return ret;
        }

        public static ZdjecieWfMag Konwertuj(DataRow dr)
        {
            if (dr == null)
                return null;

            // ZDJECIE must hold a byte array, since casting DBNull throws. CzyGlowne is true only
            // when DOMYSLNE's text is exactly "1", so 1 gives true and DBNull gives false.
            return new ZdjecieWfMag()
            {
                Id = dr["ID_BLOBA"] != DBNull.Value ? Convert.ToInt32( dr["ID_BLOBA"]) : 0,
                NumerKatalogowy = dr["INDEKS_KATALOGOWY"].ToString(),
                Zdjecie = (byte[]) dr["ZDJECIE"],
                CzyGlowne = dr["DOMYSLNE"].ToString() == "1"
            };
        }
    }
}

/*
 * Turns a photo row into its metadata (photo id, product id, main-photo flag). It returns null for
 * a null row, and the full photo converter uses it for the metadata part.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DorvaTor.SUBIEKT_GT.MODEL.ZDJECIA
{
    public class DaneZdjeciaSubiektGt
    {
        public int Id { get; set; }
        public int IdTowaru { get; set; }
        public bool CzyGlowne { get; set; }
    }

    public static class DaneZdjeciaSubiektGtKonwerter
    {
        public static DaneZdjeciaSubiektGt ZBazy(DataRow dr)
        {
            if (dr == null)
            { return null; }

            // zd_Glowne is read through Convert.ToBoolean, so a DBNull value in any of the three
            // columns throws instead of giving a default.
            return new DaneZdjeciaSubiektGt() { Id = Convert.ToInt32(dr["zd_Id"]), IdTowaru = Convert.ToInt32(dr["zd_IdTowar"]), CzyGlowne = Convert.ToBoolean(dr["zd_Glowne"]) };
        }
    }
}

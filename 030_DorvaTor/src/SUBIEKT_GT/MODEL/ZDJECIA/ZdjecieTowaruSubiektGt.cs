/*
 * Pairs a photo's metadata with its raw image bytes. The converter reads both parts from one row
 * that must contain the metadata columns and zd_Zdjecie.
 */
using System.Data;

namespace DorvaTor.SUBIEKT_GT.MODEL.ZDJECIA
{
    public class ZdjecieTowaruSubiektGt
    {
        public ZdjecieTowaruSubiektGt()
        {
            // Dane starts non-null, so a bare instance never exposes null metadata before it is
            // filled.
            Dane = new DaneZdjeciaSubiektGt();
        }

        public DaneZdjeciaSubiektGt Dane { get; set; }
        public byte[] Zdjecie { get; set; }
    }

    public static class ZdjecieTowaruSubiektGtKonwerter
    {
        public static ZdjecieTowaruSubiektGt ZBazy(DataRow dr)
        {
            // The direct byte[] cast throws InvalidCastException when zd_Zdjecie is DBNull.
            return new ZdjecieTowaruSubiektGt() { Dane = DaneZdjeciaSubiektGtKonwerter.ZBazy(dr), Zdjecie = (byte[])dr["zd_Zdjecie"] };
        }
    }
}

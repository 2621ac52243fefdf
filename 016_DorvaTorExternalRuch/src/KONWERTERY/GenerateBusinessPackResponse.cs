/*
 * Reads the service's reply from a DataSet into read-only properties, but only when it holds
 * exactly one table with exactly one row. Any other shape leaves every property at its default:
 * null, 0 or false. Each column is read only if present, so an absent column also keeps its
 * default.
 */
using System;
using System.Data;
using System.Linq;

namespace DorvaTor.External.Ruch.KONWERTERY
{
    public class GenerateBusinessPackResponse
    {
        public GenerateBusinessPackResponse(DataSet ds)
        {
            if (ds.Tables.Count == 1 && ds.Tables[0].Rows.Count == 1)
            {
                var r = ds.Tables[0].Rows[0];
                var c = ds.Tables[0].Columns;

                if (c.Contains("Err"))
                {
                    Err = r["Err"].ToString();
                }
                if (c.Contains("ErrDes"))
                {
                    ErrDes = r["ErrDes"].ToString();
                }
                if (c.Contains("PackCode_RUCH"))
                {
                    PackCode_RUCH = r["PackCode_RUCH"].ToString();
                }
                if (c.Contains("DestinationCode"))
                {
                    DestinationCode = r["DestinationCode"].ToString();
                }
                if (c.Contains("PackPrice"))
                {
                    // A DBNull price becomes 0; any other value must be integer text, because
                    // int.Parse throws FormatException on text such as "12.50".
                    PackPrice = r["PackPrice"] != DBNull.Value ?  int.Parse(r["PackPrice"].ToString()) : 0;
                }
                if (c.Contains("PackPaid"))
                {
                    // The comparison is exact and case-sensitive, so "True" or "1" give false.
                    PackPaid = r["PackPaid"].ToString() == "true";
                }
            }
        }

        public string Err { get; }
        public string ErrDes { get; }
        public string PackCode_RUCH { get; }
        public string DestinationCode { get; }
        public string DestinationId { get; }
        public int PackPrice { get; }
        public bool PackPaid { get; }
    }
}

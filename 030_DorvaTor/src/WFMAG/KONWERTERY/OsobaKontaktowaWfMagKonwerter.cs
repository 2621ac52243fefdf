/*
 * Builds OsobaKontaktowaWfMag contact objects from a DataTable, one per row and in row order.
 * ZTabeli walks the rows and ZWiersza maps each row's named columns to properties.
 */
using DorvaTor.WFMAG.MODEL.KONTRAHENT;
using System;
using System.Collections.Generic;
using System.Data;

namespace DorvaTor.WFMAG.KONWERTERY
{
    public static class OsobaKontaktowaWfMagKonwerter
    {
        public static List<OsobaKontaktowaWfMag> ZTabeli(DataTable dt)
        {
            if (dt == null) throw new ArgumentNullException(nameof(dt));

            List<OsobaKontaktowaWfMag> ret = new List<OsobaKontaktowaWfMag>();

            foreach (DataRow item in dt.Rows)
            {
                var o = ZWiersza(item);
                ret.Add(o);
            }
            return ret;
        }

        private static OsobaKontaktowaWfMag ZWiersza(DataRow dr)
        {
            if (dr == null) throw new ArgumentNullException(nameof(dr));

            // Every listed column must exist, or the indexer throws. Text columns turn DBNull into
            // an empty string through ToString. A DBNull in ID_KONTAKTU, ID_KONTRAHENTA or
            // DOMYSLNY makes Convert throw InvalidCastException.
            var o = new OsobaKontaktowaWfMag()
            {
                Id = Convert.ToInt32(dr["ID_KONTAKTU"]),
                IdKontrahenta = Convert.ToInt32(dr["ID_KONTRAHENTA"]),
                Imie = dr["IMIE"].ToString(),
                Nazwisko = dr["NAZWISKO"].ToString(),
                Stanowisko = dr["STANOWISKO"].ToString(),
                Email = dr["E_MAIL"].ToString(),
                EmailDw = dr["E_MAIL_DW"].ToString(),
                Telefon = dr["TEL"].ToString(),
                TelefonGsm = dr["TEL_KOM"].ToString(),
                CzyDomyslna = Convert.ToBoolean(dr["DOMYSLNY"])
            };

            return o;
        }
    }
}

/*
 * Turns each row of a DataTable into an AdresatEmailZapisany by reading the columns ID, ID_LISTU,
 * TYP and EMAIL. A null or row-less table gives an empty list rather than null.
 */
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;
using System;
using System.Collections.Generic;
using System.Data;

namespace DorvaTor.ModelSTD.POWIADOMIENIA
{
    public class AdresatEmailKonwerter
    {
        public static List<AdresatEmailZapisany> ZTabeli(DataTable dt) {
            if (dt == null || dt.Rows.Count == 0) {
                return new List<AdresatEmailZapisany>();
            }

            var lista = new List<AdresatEmailZapisany>();
            foreach (DataRow row in dt.Rows) {
                var adr = AdresatEmailKonwerter.ZWiersza(row);
                lista.Add(adr);
            }

            return lista;
        }


        private static AdresatEmailZapisany ZWiersza(DataRow dr)
        {
            if (dr == null) {
                return null;
            }

            var adr = new AdresatEmailZapisany();
            // Convert.ToInt64 and Convert.ToInt16 throw on DBNull, so ID, ID_LISTU and TYP must be
            // filled. A TYP number outside the enum is still cast without error, and a DBNull
            // EMAIL becomes an empty string through ToString.
            adr.Id = Convert.ToInt64(dr["ID"]);
            adr.IdListu = Convert.ToInt64(dr["ID_LISTU"]);

            adr.Adresat = new AdresatEmail();
            adr.Adresat.Typ = (TypAdresata)Convert.ToInt16(dr["TYP"]);
            adr.Adresat.Email = dr["EMAIL"].ToString();
            return adr;
        }
    }
}

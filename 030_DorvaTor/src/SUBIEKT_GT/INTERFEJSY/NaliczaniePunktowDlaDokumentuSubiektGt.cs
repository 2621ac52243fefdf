/*
 * Computes priority points for the rows of a Subiekt document table. The table overload adds an
 * int PRIORYTET column if it is missing and writes each row's score from the row overload. The row
 * overload reads the flag and the completion deadline and hands them to a new PunktacjaSubiektGt
 * built from the settings. A null or empty table is left as it is.
 */
using System;
using System.Data;
using DorvaTor.ModelSTD.MAGAZYN.KOLUMNY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY.MAGAZYN;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    class NaliczaniePunktowDlaDokumentuSubiektGt
    {
        public static void Nalicz(DataTable dt, UstawieniaPunktacjiSubiektGt ustawienia, string formatDaty)
        {
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    if (!dt.Columns.Contains(KolDokMag.PRIORYTET))
                    {
                        dt.Columns.Add(KolDokMag.PRIORYTET, typeof(int));
                    }

                    foreach (DataRow dr in dt.Rows)
                    {
                        int punkty = Nalicz(dr, ustawienia, formatDaty);
                        dr[KolDokMag.PRIORYTET] = punkty;
                    }
                }
            }
        }

        public static int Nalicz(DataRow dr, UstawieniaPunktacjiSubiektGt ustawienia, string formatDaty)
        {
            if (dr["DOK_KATEGORIA_ID"] != System.DBNull.Value)
            {
                Convert.ToInt32(dr["DOK_KATEGORIA_ID"]);
            }

            // A DBNull flag becomes 0 and a DBNull deadline becomes DateTime.MinValue; deadline
            // text that does not follow formatDaty makes ParseExact throw FormatException.
            int flaga = dr["FLAGA_ID"] != System.DBNull.Value ? Convert.ToInt32(dr["FLAGA_ID"]) : 0;
            DateTime dataZakonczeniaDokum = dr["TERMIN_REALIZACJI"] != System.DBNull.Value
               ? DateTime.ParseExact(dr["TERMIN_REALIZACJI"].ToString(), formatDaty, null)
               : DateTime.MinValue;

            PunktacjaSubiektGt punktacja = new PunktacjaSubiektGt(ustawienia);
            return punktacja.Nalicz(dataZakonczeniaDokum, flaga);
        }
    }
}

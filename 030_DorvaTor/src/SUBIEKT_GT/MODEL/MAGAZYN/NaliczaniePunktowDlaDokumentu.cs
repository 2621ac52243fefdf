/*
 * Computes a priority score for document rows and stores it in the PRIORYTET column. The table
 * overload ensures that column exists, then scores each row with the row overload. That overload
 * adds due-date and flag points from PunktacjaSubiektGt to content points that
 * NaliczaniePriorytetuService computes from the row's columns.
 */
using DorvaTor.ModelSTD.MAGAZYN;
using DorvaTor.ModelSTD.MAGAZYN.KOLUMNY;
using DorvaTor.ModelSTD.MAGAZYN.PODJECIE;
using DorvaTor.SUBIEKT_GT.INTERFEJSY.MAGAZYN;
using System;
using System.Data;
using System.Linq;

namespace DorvaTor.SUBIEKT_GT.MODEL.MAGAZYN
{
    class NaliczaniePunktowDlaDokumentu
    {
        #region Metody

        public static void Nalicz(DataTable dt, DorvaTor.SUBIEKT_GT.INTERFEJSY.MAGAZYN.UstawieniaPunktacjiSubiektGt ustawienia, string formatDaty)
        {
            // A null or empty table returns at once, without adding the PRIORYTET column.
            if(dt == null || dt.Rows.Count <= 0)
            {
                return;
            }
            //1. utworzyć kolumnę przy null UI dodaje kolumnę tolko do widoku wiec uczoonic
            if (!(dt.Columns.Contains(KolDokMag.PRIORYTET)))
            {
                // The column is added to dt itself as an int, so the per-row assignment below can
                // succeed.
                dt.Columns.Add(KolDokMag.PRIORYTET, typeof(int));
            }
            foreach (DataRow dr in dt.Rows)
            {
                int punkty = Nalicz(dr, ustawienia, formatDaty);
                dr[KolDokMag.PRIORYTET] = punkty;
            }
        }

        public static int Nalicz(DataRow dr, UstawieniaPunktacjiSubiektGt ustawienia, string formatDaty)
        {

            int kat = dr["DOK_KATEGORIA_ID"] != DBNull.Value ? Convert.ToInt32(dr["DOK_KATEGORIA_ID"]) : 0;
            // Null category and flag ids count as 0.
            int flaga = dr["FLAGA_ID"] != DBNull.Value ? Convert.ToInt32(dr["FLAGA_ID"]) : 0;
            // The due date is parsed from its string form with the exact formatDaty pattern and
            // current culture. A value in another format throws FormatException, and a null value
            // becomes DateTime.MinValue.
            DateTime trealizacji = dr["TERMIN_REALIZACJI"] != DBNull.Value ? DateTime.ParseExact(dr["TERMIN_REALIZACJI"].ToString(), formatDaty, null) : DateTime.MinValue;

            // Both scoring objects are built anew for each row from the same settings.
            PunktacjaSubiektGt naliczanie = new PunktacjaSubiektGt(ustawienia);
            int punkty = naliczanie.Nalicz(trealizacji, flaga);

            NaliczaniePriorytetuService naliczaniePriorytetu = new NaliczaniePriorytetuService(ustawienia.PunktacjaZawartosci);
            int punktacjaZawartosci = naliczaniePriorytetu.NaliczDlaKolumn(dr);

            // The final priority is the sum of the two scores; for example, 10 date and flag
            // points plus 5 content points give 15.
            int wynik =  punkty += punktacjaZawartosci;

            return wynik;
        }
        #endregion
    }
}

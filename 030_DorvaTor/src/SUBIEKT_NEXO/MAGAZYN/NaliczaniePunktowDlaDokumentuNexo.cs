using DorvaTor.ModelSTD.MAGAZYN.KOLUMNY;
using System;
using System.Data;
using System.Globalization;
using System.Linq;

namespace DorvaTor.SUBIEKT_NEXO.MAGAZYN
{
    /// <summary>
    /// Stores a picking priority score on each Subiekt nexo document row (PRIORYTET): the points of
    /// the document's own flag and of the days left to its due date, each counted only when enabled
    /// in the settings.
    /// </summary>
    public static class NaliczaniePunktowDlaDokumentuNexo
    {
        public static void Nalicz(DataTable dt, UstawieniaPunktacjiSubiektNexo ustawienia, string formatDaty)
        {
            if (dt == null || dt.Rows.Count <= 0 || ustawienia == null)
            {
                return;
            }
            if (!dt.Columns.Contains(KolDokMag.PRIORYTET))
            {
                dt.Columns.Add(KolDokMag.PRIORYTET, typeof(int));
            }
            foreach (DataRow dr in dt.Rows)
            {
                dr[KolDokMag.PRIORYTET] = Nalicz(dr, ustawienia, formatDaty);
            }
        }

        public static int Nalicz(DataRow dr, UstawieniaPunktacjiSubiektNexo ustawienia, string formatDaty)
        {
            int ilePunktow = 0;
            if (ustawienia.CzyNaliczanieDlaFlag && ustawienia.PunktacjaFlag != null)
            {
                int idFlagi = Wartosc(dr, "FLAGA_ID") != null ? Convert.ToInt32(dr["FLAGA_ID"]) : 0;
                // Only the first entry for the flag counts; an unknown flag adds nothing.
                var punktacjaFlagi = ustawienia.PunktacjaFlag.FirstOrDefault(x => x.Flaga != null && x.Flaga.Id == idFlagi);
                if (punktacjaFlagi != null)
                {
                    ilePunktow += punktacjaFlagi.Punkty;
                }
            }

            if (ustawienia.CzyNaliczanieDlaTerminow && ustawienia.TerminRealizacji != null)
            {
                DateTime terminRealizacji = TerminRealizacji(dr, formatDaty);
                // Days left: positive for a due date ahead, negative once it has passed. Ranges are
                // inclusive and the first match wins.
                double dniPozostalo = (terminRealizacji - DateTime.Today).TotalDays;
                var punktacjaTerminu = ustawienia.TerminRealizacji.FirstOrDefault(x => x.DniOd <= dniPozostalo && x.DniDo >= dniPozostalo);
                if (punktacjaTerminu != null)
                {
                    ilePunktow += punktacjaTerminu.Punkty;
                }
            }
            return ilePunktow;
        }

        /// <summary>
        /// The due date as the query gives it: a date, or text in the host's date format; none gives
        /// DateTime.MinValue.
        /// </summary>
        private static DateTime TerminRealizacji(DataRow dr, string formatDaty)
        {
            object wartosc = Wartosc(dr, "TERMIN_REALIZACJI");
            if (wartosc == null)
            {
                return DateTime.MinValue;
            }
            if (wartosc is DateTime data)
            {
                return data;
            }
            return DateTime.ParseExact(wartosc.ToString(), formatDaty, CultureInfo.InvariantCulture);
        }

        private static object Wartosc(DataRow dr, string kolumna)
        {
            if (!dr.Table.Columns.Contains(kolumna) || dr[kolumna] == DBNull.Value)
            {
                return null;
            }
            return dr[kolumna];
        }
    }
}

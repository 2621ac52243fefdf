/*
 * Maps a fixed set of date-filter labels to start and end dates for listing documents. GetLista
 * returns the labels in display order, GetDataOd turns a label into a start date counted back from
 * today, and GetDataDo turns it into an end date. Both methods switch on the same constant
 * strings, so a label is recognised only when it matches one of these constants exactly.
 */
using System;
using System.Collections.Generic;

namespace DorvaTor.View.WYDANIA
{
    public static class FiltryDatDokumentuMagazynowego
    {
        public const string Z_DZISIAJ = "Z dzisiaj";
        public const string OD_WCZORAJ = "Od wczoraj";
        public const string Z_3_DNI = "Z 3 dni";
        public const string Z_7_DNI = "Z 7 dni";
        public const string Z_14_DNI = "Z 14 dni";
        public const string Z_30_DNI = "Z 30 dni";
        public const string Z_60_DNI = "Z 60 dni";
        public const string Z_ZAWSZE = "Wszystkie";

        public static List<string> GetLista()
            => new List<string>()
            {
                Z_DZISIAJ, OD_WCZORAJ, Z_3_DNI, Z_7_DNI, Z_14_DNI, Z_30_DNI, Z_60_DNI, Z_ZAWSZE
            };

        /// <summary>
        /// Any label not matched, including null, falls through to DateTime.MinValue, the same
        /// result as Z_ZAWSZE, so there is no lower bound. DateTime.Today has no time part, so
        /// Z_7_DNI gives midnight seven days before today.
        /// </summary>
        public static DateTime GetDataOd(string filtr)
        {
            switch (filtr)
            {
                case Z_ZAWSZE:
                    return DateTime.MinValue;
                case Z_DZISIAJ:
                    return DateTime.Today;
                case OD_WCZORAJ:
                    return DateTime.Today.AddDays(-1);
                case Z_3_DNI:
                    return DateTime.Today.AddDays(-3);
                case Z_7_DNI:
                    return DateTime.Today.AddDays(-7);
                case Z_14_DNI:
                    return DateTime.Today.AddDays(-14);
                case Z_30_DNI:
                    return DateTime.Today.AddDays(-30);
                case Z_60_DNI:
                    return DateTime.Today.AddDays(-60);
            }

            return DateTime.MinValue;
        }

        /// <summary>
        /// Every known label gives today at midnight. Any other value, null included, returns
        /// obecnaData unchanged, so a caller-supplied end date is kept for labels outside the list.
        /// </summary>
        public static DateTime GetDataDo(string filtr, DateTime obecnaData)
        {
            switch(filtr)
            {
                case Z_DZISIAJ:
                case Z_ZAWSZE:
                case OD_WCZORAJ:
                case Z_3_DNI:
                case Z_7_DNI:
                case Z_14_DNI:
                case Z_30_DNI:
                case Z_60_DNI: return DateTime.Today;
            }

            return obecnaData;
        }
     }
}

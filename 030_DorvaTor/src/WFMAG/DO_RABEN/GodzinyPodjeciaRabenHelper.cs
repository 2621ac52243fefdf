using System;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.WFMAG.DO_RABEN
{
    /// <summary>
    /// Planned Raben pickup moments from the account's pickup hours: today at the given hour while
    /// the account's cut-off hour has not passed, otherwise the next working day (Monday to
    /// Friday) at that hour. The Raben validation (WalidacjeListuRabenApi) rejects a pickup today
    /// after the cut-off, which this rule never produces.
    /// </summary>
    public static class GodzinyPodjeciaRabenHelper
    {
        /// <summary>
        /// The pickup moment for an "HH:mm" (or "HH") hour. A blank hour gives DateTime.MinValue
        /// (no pickup window); a blank cut-off counts as none, so only weekends move the day.
        /// </summary>
        public static DateTime Wyznacz(string godzinaHHmm, string godzinaGraniczna)
        {
            return Wyznacz(godzinaHHmm, godzinaGraniczna, DateTime.Now);
        }

        internal static DateTime Wyznacz(string godzinaHHmm, string godzinaGraniczna, DateTime teraz)
        {
            if (string.IsNullOrWhiteSpace(godzinaHHmm))
            {
                return DateTime.MinValue;
            }

            DateTime dzien = teraz.Date;
            if (!string.IsNullOrWhiteSpace(godzinaGraniczna))
            {
                DateTime granica = dzien.AddHours(StringUtilsStd.WezGodzine(godzinaGraniczna.Trim()))
                    .AddMinutes(StringUtilsStd.WezMinuty(godzinaGraniczna.Trim()));
                if (teraz > granica)
                {
                    dzien = dzien.AddDays(1);
                }
            }
            while (dzien.DayOfWeek == DayOfWeek.Saturday || dzien.DayOfWeek == DayOfWeek.Sunday)
            {
                dzien = dzien.AddDays(1);
            }

            string godzina = godzinaHHmm.Trim();
            return dzien.AddHours(StringUtilsStd.WezGodzine(godzina)).AddMinutes(StringUtilsStd.WezMinuty(godzina));
        }
    }
}

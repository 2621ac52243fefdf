/*
 * Converts between integer day counts and DateTime values, counting days from 28 December 1800.
 */
using System;

namespace DorvaTor.ModelSTD.COMMON
{
    public class ClarionData
    {
        private static DateTime GetPoczatkowa()
        {
            return new DateTime(1800, 12, 28);
        }

        public static DateTime GetZwykla(int dataWfMag)
        {
            return ClarionData.GetPoczatkowa().AddDays(dataWfMag);
        }

        public static int GetClarion(DateTime dataZwykla)
        {
            DateTime pocz = GetPoczatkowa();

            // Fractional days are truncated, so 1801-01-01 18:00 gives 4.
            return (int)(dataZwykla - pocz).TotalDays;
        }
    }
}

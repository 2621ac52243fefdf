/*
 * Performs the same upward rounding as Zaokraglanie, but as plain static methods rather than
 * extensions and without the rounding-mode switch.
 */
using System;

namespace DorvaTor.ModelSTD.UTILS
{
    public static class ZaokraglanieStd
    {
        /// <summary>
        /// This is not an extension method, so it is called as
        /// ZaokraglanieStd.WGoreDoCalkowitej(x).
        /// </summary>
        public static int WGoreDoCalkowitej(Single liczbaDoZaokraglenia)
        {
            return (int)WGoreDoZaokValue(liczbaDoZaokraglenia, 0);
        }

        public static int WGoreDoCalkowitej(decimal liczbaDoZaokraglenia)
        {
            return (int)WGoreDoZaokValue(liczbaDoZaokraglenia, 0);
        }

        public static double WGoreDoJednejPoPrzecinku(Double liczbaDoZaokraglenia)
        {
            return WGoreDoZaokValue(liczbaDoZaokraglenia, 1);
        }
        
        public static decimal WGoreDoJednejPoPrzecinku(decimal liczbaDoZaokraglenia)
        {
            return WGoreDoZaokValue(liczbaDoZaokraglenia, 1);
        }

        private static double WGoreDoZaokValue(double value, Decimal precision)
        {
            return (Math.Ceiling(value * Math.Pow(10, (Double) precision)) / Math.Pow(10, (Double) precision));
        }

        /// <summary>
        /// Traced with precision 1: 2.31 times 10 is 23.1, the ceiling is 24, and dividing by 10
        /// gives 2.4. An exact 2.3 stays 2.3.
        /// </summary>
        private static decimal WGoreDoZaokValue(decimal value, Decimal precision)
        {
            return (Math.Ceiling(value * (decimal)Math.Pow(10, (Double)precision)) / (decimal)Math.Pow(10, (Double)precision));
        }
    }
}

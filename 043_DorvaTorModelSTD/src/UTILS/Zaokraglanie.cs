/*
 * Rounding helpers that round up to a whole number or to one decimal place. Zaokraglij applies
 * whichever rounding mode a RodzajZaokraglania value selects.
 */
using System;
using DorvaTor.ModelSTD.COMMON;

namespace DorvaTor.ModelSTD.UTILS
{
    public static class Zaokraglanie
    {
        /// <summary>
        /// Extension method. The float widens to double and the result is cast to int, so 2.1f
        /// gives 3.
        /// </summary>
        public static int WGoreDoCalkowitej(this Single liczbaDoZaokraglenia)
        {
            return (int)WGoreDoZaokValue(liczbaDoZaokraglenia, 0);
        }

        /// <summary>
        /// The decimal-to-int cast throws OverflowException when the rounded value lies outside the
        /// int range.
        /// </summary>
        public static int WGoreDoCalkowitej(this decimal liczbaDoZaokraglenia)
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

        public static decimal Zaokraglij(decimal liczba, RodzajZaokraglania rodzaj)
        {
            switch (rodzaj)
            {
                case RodzajZaokraglania.Brak:
                    return liczba;

                case RodzajZaokraglania.Normalne:
                    // Math.Round on a decimal uses banker's rounding, so 2.5 gives 2 and 3.5 gives
                    // 4.
                    return Math.Round(liczba);

                case RodzajZaokraglania.WDol:
                    return Math.Floor(liczba);

                case RodzajZaokraglania.WGore:
                    return Math.Ceiling(liczba);

                // Reached for any enum value outside the four listed, such as an int cast to
                // RodzajZaokraglania.
                default:
                    throw new InvalidOperationException($"Brak mechanizmu zakrąglania o rodzaju: {rodzaj}");
            }
        }

        /// <summary>
        /// Scales by 10^precision, takes the ceiling and scales back. Rounding goes toward positive
        /// infinity, so with precision 1, -2.31 gives -2.3.
        /// </summary>
        private static double WGoreDoZaokValue(double value, Decimal precision)
        {
            return (Math.Ceiling(value * Math.Pow(10, (Double) precision)) / Math.Pow(10, (Double) precision));
        }

        private static decimal WGoreDoZaokValue(decimal value, Decimal precision)
        {
            return (Math.Ceiling(value * (decimal)Math.Pow(10, (Double)precision)) / (decimal)Math.Pow(10, (Double)precision));
        }
    }
}

/*
 * Builds a random decimal from a random integer in [min, max) plus a fraction from 0.01 to 0.98,
 * so 5 and 42 give 5.42.
 */
using DorvaTor.ModelSTD.UTILS;
using System;

namespace DorvaTor.Model.UTILS
{
    public static class DecimalUtils
    {
        public static decimal Random()
        {
            return Random(0, int.MaxValue);
        }

        public static decimal Random(int min, int max)
        {
            decimal a = IntUtils.Random(min, max);
            decimal dec = ((decimal)IntUtils.Random(1, 99)) / 100;

            return a+dec;
        }
    }
}

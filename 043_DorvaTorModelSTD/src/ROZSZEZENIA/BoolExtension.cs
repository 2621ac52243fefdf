/*
 * Turns a bool into 1 or 0, widened to int from Convert.ToInt16, or into the display words "Tak"
 * and "Nie".
 */
using System;

namespace DorvaTor.ModelSTD.ROZSZEZENIA
{
    public static class BoolExtension
    {
        public static int NaZeroJeden(this bool flaga)
        {
            return Convert.ToInt16(flaga);
        }

        public static string NaTakNie(this bool flaga)
        {
            if (flaga)
            {
                return "Tak";
            }
            return "Nie";
        }
    }
}

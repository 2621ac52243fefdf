/*
 * Builds the fixed list of recognition conditions used by RozpoznawanieNumerow, all of them
 * reporting Pekaes. Each checking pattern is anchored at both ends and requires a different shape
 * (a leading '%' with 28 characters after it, 12 digits, 16 digits), so at most one condition can
 * match a given input.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System.Collections.Generic;

namespace DorvaTor.Model.PRZEWOZNIK.NUMERY
{
    public static class WarunkiRozpoznawaniaNumerowGenerator
    {
        public static List<WarunekRozpoznaniaNumeru> Get()
        {
            var wynik = new List<WarunekRozpoznaniaNumeru>();

            #region Pekaes

            // The input must be '%', 20 digits, one capital letter and 6 digits; the lookbehind
            // skips '%' plus the first 7 digits and takes 14 characters, which are digits 8 to 20
            // followed by the letter.
            wynik.Add(new WarunekRozpoznaniaNumeru()
            {
                MetodaPrzewoznika = MetodaEksportuEnum.Pekaes,
                WyrazeniaSprawdzajace = new List<string>() { @"^%[0-9]{20,20}[A-Z]{1,1}[0-9]{6,6}$" },
                WyrazenieWyciagajace = @"(?<=%[0-9]{7,7}).{14,14}"
            });

            #endregion



            // A 12-digit input keeps its first 11 digits, for example 123456789012 gives
            // 12345678901.
            wynik.Add(new WarunekRozpoznaniaNumeru()
            {
                MetodaPrzewoznika = MetodaEksportuEnum.Pekaes,
                WyrazeniaSprawdzajace = new List<string>() { @"^[0-9]{12,12}$" },
                WyrazenieWyciagajace = @"(?<=^).{11,11}"
            });

            // A 16-digit input keeps its first 13 digits and drops the last 3.
            wynik.Add(new WarunekRozpoznaniaNumeru()
            {
                MetodaPrzewoznika = MetodaEksportuEnum.Pekaes,
                WyrazeniaSprawdzajace = new List<string>() { @"^[0-9]{16,16}$" },
                WyrazenieWyciagajace = @"(?<=^).{13,13}"
            });

            return wynik;
        }
    }
}

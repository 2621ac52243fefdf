/*
 * Turns a sequence number, taken from a generator for the current year, into a warehouse list
 * number string.
 */
using DorvaTor.ModelSTD.MAGAZYN.INTERFEJSY;
using System;

namespace DorvaTor.ModelSTD.MAGAZYN
{
    // ======================================================================
    public class WyznaczNumerListyMagazynowej
    {
        // ----------------------------------------------------------------------
        /// <summary>
        /// Pobiera numer bieżącej listy magazynowej oraz zwiększa jego wartość o 1.
        /// </summary>
        public static string Get(IGeneratorNumeruListuMagazynowej generator, out int numerKolejny)
        {
            numerKolejny = generator.GetNumerListy(DateTime.Now.Year);
            // Sequence 12 in month three gives "12/03/" plus the year. The "yyy" pattern prints at
            // least three digits, so a four-digit year shows in full.
            return $"{numerKolejny}/{DateTime.Now:MM}/{DateTime.Now:yyy}";
        }       
    }
}

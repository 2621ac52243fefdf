namespace DorvaTor.ModelSTD.PRZEWOZNIK.WALIDACJE
{
    /// <summary>
    /// Wspólne sprawdzenia pól tekstowych dla reguł walidacji odbiorcy.
    /// </summary>
    public static class WalidacjeHelpers
    {
        /// <summary>
        /// True when the text is at most maxDlugosc characters long; null counts as empty. On
        /// failure wynik holds the actual and the allowed length.
        /// </summary>
        public static bool CzyCiagNieDluzszyNiz(string ciag, decimal maxDlugosc, out string wynik)
        {
            wynik = string.Empty;
            int dlugosc = ciag?.Length ?? 0;
            if (dlugosc <= maxDlugosc)
                return true;

            wynik = $"długość {dlugosc} jest większa niż dopuszczalna {maxDlugosc}";
            return false;
        }
    }
}

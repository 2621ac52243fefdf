namespace DorvaTor.ModelSTD.COMMON
{
    /// <summary>
    /// Flags are stored in the Firebird database as the text '1' or '0'.
    /// </summary>
    public static class FirebirdBool
    {
        public const string TRUE = "1";
        public const string FALSE = "0";

        public static string Bool(bool wartosc)
        {
            return wartosc ? TRUE : FALSE;
        }

        /// <summary>
        /// Only the text equal to TRUE gives true; null, empty or any other text gives false.
        /// </summary>
        public static bool Bool(string wartosc)
        {
            return wartosc == TRUE;
        }
    }
}

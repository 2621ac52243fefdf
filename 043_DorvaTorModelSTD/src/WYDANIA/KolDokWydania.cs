/*
 * Supplies eleven fixed string keys, each equal to "PP_" followed by the field's own name.
 */
namespace DorvaTor.ModelSTD.WYDANIA
{
    public static class KolDokWydania
    {
        public static string KONTRAHENT = "PP_KONTRAHENT";
        public static string KATEGORIA = "PP_KATEGORIA";
        public static string SPOSOB_DOSTAWY = "PP_SPOSOB_DOSTAWY";
        public static string DATA_WYSTAWIENIA = "PP_DATA_WYSTAWIENIA";
        public static string DATA_REALIZACJI = "PP_DATA_REALIZACJI";
        /// <summary>
        /// Holds the same string as KolPozWydania.ID_DOKUMENTU, so either constant gives the same
        /// key.
        /// </summary>
        public static string ID_DOKUMENTU = "PP_ID_DOKUMENTU";
        public static string NUMER_DOKUMENTU = "PP_NUMER_DOKUMENTU";
        public static string PRIORYTET = "PP_PRIORYTET";
        public static string ID_MAGAZYNU = "PP_ID_MAGAZYNU";
        public static string SYMBOL_MAGAZYNU = "PP_SYMBOL_MAGAZYNU";
        public static string REFERENCJA = "PP_REFERENCJA";
    }
}

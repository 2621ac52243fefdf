/*
 * Supplies twelve fixed string keys, each equal to "PP_" followed by the field's own name.
 */
namespace DorvaTor.ModelSTD.WYDANIA
{
    public static class KolPozWydania
    {
        public static string MASA_PODST = "PP_MASA_PODST";
        public static string MASA_PODST_JM = "PP_MASA_PODST_JM";
        public static string ID_POZYCJI = "PP_ID_POZYCJI";
        /// <summary>
        /// This value equals KolDokWydania.ID_DOKUMENTU, and ID_TOWARU below equals
        /// KolTowWydania.ID_TOWARU, so both sets share those keys.
        /// </summary>
        public static string ID_DOKUMENTU = "PP_ID_DOKUMENTU";
        public static string ID_TOWARU = "PP_ID_TOWARU";
        public static string NAZWA_TOWARU = "PP_NAZWA_TOWARU";
        public static string SYMBOL_TOWARU = "PP_SYMBOL_TOWARU";
        public static string OPIS_POZYCJI = "PP_OPIS_POZYCJI";
        public static string ILOSC = "PP_ILOSC";
        public static string JEDN_MIARY = "PP_JEDN_MIARY";
        public static string ILOSC_PODST = "PP_ILOSC_PODST";
        public static string JEDN_MIARY_PODST = "PP_JEDN_MIARY_PODST";
    }

}

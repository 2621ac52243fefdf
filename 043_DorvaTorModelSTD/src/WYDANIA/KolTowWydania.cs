/*
 * Supplies six fixed string keys, each "PP_" plus the field's own name; ID_TOWARU holds the same
 * string as its twin in KolPozWydania.
 */
namespace DorvaTor.ModelSTD.WYDANIA
{
    public static class KolTowWydania
    {
        public static string ID_TOWARU = "PP_ID_TOWARU";
        public static string SYMBOL = "PP_SYMBOL";
        public static string NAZWA = "PP_NAZWA";
        public static string JM = "PP_JM";
        public static string MIEJSCE = "PP_MIEJSCE";
        public static string MIEJSCE_SKLADOWANIA = "PP_MIEJSCE_SKLADOWANIA";
    }
}

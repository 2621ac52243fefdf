/*
 * Holds nine public static string fields whose text equals the field name, with no methods or
 * instance state.
 */
namespace DorvaTor.Model.PRZEWOZNIK.INPOST
{
    public class KpInPost
    {
        //CONSTS
        public static string LIST_ID = "LIST_ID";
        /// <summary>
        /// Same text as KlInPost.ID.
        /// </summary>
        public static string ID = "ID";
        public static string NUMER_PP = "NUMER_PP";
        public static string WAGA = "WAGA";
        public static string DLUGOSC = "DLUGOSC";
        public static string TYP = "TYP";
        public static string SZEROKOSC = "SZEROKOSC";
        public static string WYSOKOSC = "WYSOKOSC";
        public static string CZY_NIESTANDARD = "CZY_NIESTANDARD";
    }
}

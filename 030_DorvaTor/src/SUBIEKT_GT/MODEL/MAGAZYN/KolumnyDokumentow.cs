/*
 * Holds column-name constants for document tables: a type and subtype column plus ten numbered
 * PW_SLOWNIK columns, each paired with a name ending in W. The fields are static but not readonly,
 * so any code can reassign a name at runtime, and every later lookup then uses the new name.
 */
namespace DorvaTor.SUBIEKT_GT.MODEL.MAGAZYN
{
    public static class KolumnyDokumentow
    {
        /// <summary>
        /// TYP and PODTYP name the type and subtype columns of a document row.
        /// </summary>
        public static string TYP = "TYP";
        public static string PODTYP = "PODTYP";
        /// <summary>
        /// The numbered names run from 01 to 10 and are zero-padded to two digits.
        /// </summary>
        public static string PW_SLOWNIK01 = "PW_SLOWNIK01";
        public static string PW_SLOWNIK02 = "PW_SLOWNIK02";
        public static string PW_SLOWNIK03 = "PW_SLOWNIK03";
        public static string PW_SLOWNIK04 = "PW_SLOWNIK04";
        public static string PW_SLOWNIK05 = "PW_SLOWNIK05";
        public static string PW_SLOWNIK06 = "PW_SLOWNIK06";
        public static string PW_SLOWNIK07 = "PW_SLOWNIK07";
        public static string PW_SLOWNIK08 = "PW_SLOWNIK08";
        public static string PW_SLOWNIK09 = "PW_SLOWNIK09";
        public static string PW_SLOWNIK10 = "PW_SLOWNIK10";
        /// <summary>
        /// The W-suffixed names form a second set of ten columns, separate from the plain
        /// PW_SLOWNIK columns above.
        /// </summary>
        public static string PW_SLOWNIK01W = "PW_SLOWNIK01W";
        public static string PW_SLOWNIK02W = "PW_SLOWNIK02W";
        public static string PW_SLOWNIK03W = "PW_SLOWNIK03W";
        public static string PW_SLOWNIK04W = "PW_SLOWNIK04W";
        public static string PW_SLOWNIK05W = "PW_SLOWNIK05W";
        public static string PW_SLOWNIK06W = "PW_SLOWNIK06W";
        public static string PW_SLOWNIK07W = "PW_SLOWNIK07W";
        public static string PW_SLOWNIK08W = "PW_SLOWNIK08W";
        public static string PW_SLOWNIK09W = "PW_SLOWNIK09W";
        public static string PW_SLOWNIK10W = "PW_SLOWNIK10W";
    }
}

/*
 * Static string keys for supplier data columns; each key's value is spelled exactly like its field
 * name.
 */
namespace DorvaTor.SELLO.MODEL
{
    public static class KolumnyDostawca
    {
        public static string ID = "ID";
        public static string SYMBOL = "SYMBOL";
        public static string DATA_UTW = "DATA_UTW";
        public static string DATA_WYSY = "DATA_WYSY";
        public static string DOSTAWCA_ID = "DOSTAWCA_ID";
        public static string DOSTAWCA = "DOSTAWCA";
        public static string ILOSC = "ILOSC";
    }
}

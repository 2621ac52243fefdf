/*
 * Gathers string keys as static fields of one class, each holding its own field name as its value,
 * grouped by the prefixes NAD_, ODB_, PAC_ and USL_ alongside identifier and operator keys.
 */
namespace DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK
{
    public static class SpList
    {
        /// <summary>
        /// These are static fields, not const or readonly, so an assignment anywhere changes the
        /// key for every later reader, and call sites read the current value at run time instead of
        /// having it compiled in.
        /// </summary>
        public static string ID = "ID";
        public static string PMS = "PMS";
        public static string NUMER_PMS = "NUMER_PMS";
        public static string ID_PMS = "ID_PMS";
        public static string NAZWA_BAZY = "NAZWA_BAZY";
        public static string NUMER_LP = "NUMER_LP";
        public static string IDENTYFIKATOR = "IDENTYFIKATOR";
        /// <summary>
        /// The NAD_ and ODB_ groups use the same eight suffixes in the same order.
        /// </summary>
        public static string NAD_FIRMA = "NAD_FIRMA";
        public static string NAD_NAZWISKO = "NAD_NAZWISKO";
        public static string NAD_EMAIL = "NAD_EMAIL";
        public static string NAD_TELEFON = "NAD_TELEFON";
        public static string NAD_KRAJ = "NAD_KRAJ";
        public static string NAD_KOD_POCZTOWY = "NAD_KOD_POCZTOWY";
        public static string NAD_MIEJSCOWOSC = "NAD_MIEJSCOWOSC";
        public static string NAD_LINIA1 = "NAD_LINIA1";
        public static string NAD_LINIA2 = "NAD_LINIA2";
        public static string ODB_FIRMA = "ODB_FIRMA";
        public static string ODB_NAZWISKO = "ODB_NAZWISKO";
        public static string ODB_EMAIL = "ODB_EMAIL";
        public static string ODB_TELEFON = "ODB_TELEFON";
        public static string ODB_KRAJ = "ODB_KRAJ";
        public static string ODB_KOD_POCZTOWY = "ODB_KOD_POCZTOWY";
        public static string ODB_MIEJSCOWOSC = "ODB_MIEJSCOWOSC";
        public static string ODB_LINIA1 = "ODB_LINIA1";
        public static string ODB_LINIA2 = "ODB_LINIA2";
        public static string PAC_WAGA = "PAC_WAGA";
        public static string PAC_DLUGOSC = "PAC_DLUGOSC";
        public static string PAC_SZEROKOSC = "PAC_SZEROKOSC";
        public static string PAC_WYSOKOSC = "PAC_WYSOKOSC";
        public static string PAC_REFERENCJA = "PAC_REFERENCJA";
        public static string PAC_ZAWARTOSC = "PAC_ZAWARTOSC";
        public static string PAC_WARTOSC = "PAC_WARTOSC";
        public static string PAC_LICZBA = "PAC_LICZBA";
        /// <summary>
        /// Three keys start with USL_COD, so matching by that prefix alone would catch all three.
        /// </summary>
        public static string USL_COD = "USL_COD";
        public static string USL_COD_WALUTA = "USL_COD_WALUTA";
        public static string USL_COD_NR_RACH = "USL_COD_NR_RACH";
        public static string USL_PICKUP = "USL_PICKUP";
        public static string USL_COLLATION = "USL_COLLATION";
        /// <summary>
        /// The last three keys carry no group prefix.
        /// </summary>
        public static string CZY_WYZN_OPERATOR = "CZY_WYZN_OPERATOR";
        public static string ID_OPERATORA = "ID_OPERATORA";
        public static string NAZWA_OPERATORA = "NAZWA_OPERATORA";
    }
}

/*
 * Column names of the warehouse document table; WyciagnijDaneZrodla.ZDokumentu reads ID, NUMER,
 * NAZWA_BAZY and ZRODLO from each document row by these names.
 */
namespace DorvaTor.ModelSTD.MAGAZYN.KOLUMNY
{
    /// <summary>
    /// Nazwy kolumn tabeli dokumentów modułu magazynu.
    /// </summary>
    public class KolDokMag
    {
        public static string ID = "ID";
        public static string MAGAZYN = "MAGAZYN";
        public static string NAZWA_BAZY = "NAZWA_BAZY";
        public static string NUMER = "NUMER";
        public static string PRIORYTET = "PRIORYTET";
        public static string STAN = "STAN";
        public static string ZRODLO = "ZRODLO";
    }
}

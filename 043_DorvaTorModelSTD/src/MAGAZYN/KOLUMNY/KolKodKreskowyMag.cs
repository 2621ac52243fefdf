/*
 * Each of the five static strings holds exactly its own field's name, and the class has no other
 * members or logic.
 */
namespace DorvaTor.ModelSTD.MAGAZYN.KOLUMNY
{
    /// <summary>
    /// Nazwy kolumn tabeli kodów kreskowych towarów.
    /// </summary>
    public class KolKodKreskowyMag
    {
        public static string ID_MIARY = "ID_MIARY";
        public static string ID_TOWARU = "ID_TOWARU";
        public static string ILOSC = "ILOSC";
        public static string JEDN_MIARY = "JEDN_MIARY";
        public static string KOD_KRESKOWY = "KOD_KRESKOWY";
    }
}

/*
 * Names used to find tables in a DataSet; WyciagnijDanePozycji.GetIdTowarow finds the positions
 * table by POZYCJE and treats a missing table as having no products. The POZYCJE names cover all
 * eight combinations of the _ZDEKOMPLETOWANE, _POLACZONE and _PODS parts, one constant each.
 */
namespace DorvaTor.ModelSTD.MAGAZYN.KOLUMNY
{
    /// <summary>
    /// Nazwy tabel i zbiorów danych modułu magazynu.
    /// </summary>
    public class TabMag
    {
        public static string DEFINICJE_TABEL = "DEFINICJE_TABEL";
        public static string DOKUMENTY = "DOKUMENTY";
        public static string DOKUMENTY_PODS = "DOKUMENTY_PODS";
        public static string DOKUMENTY_POZYCJE = "DOKUMENTY_POZYCJE";
        public static string KODY_KRESKOWE = "KODY_KRESKOWE";
        public static string POZYCJE = "POZYCJE";
        public static string POZYCJE_PODS = "POZYCJE_PODS";
        public static string POZYCJE_POLACZONE = "POZYCJE_POLACZONE";
        public static string POZYCJE_POLACZONE_PODS = "POZYCJE_POLACZONE_PODS";
        public static string POZYCJE_ZDEKOMPLETOWANE = "POZYCJE_ZDEKOMPLETOWANE";
        public static string POZYCJE_ZDEKOMPLETOWANE_PODS = "POZYCJE_ZDEKOMPLETOWANE_PODS";
        public static string POZYCJE_ZDEKOMPLETOWANE_POLACZONE = "POZYCJE_ZDEKOMPLETOWANE_POLACZONE";
        public static string POZYCJE_ZDEKOMPLETOWANE_POLACZONE_PODS = "POZYCJE_ZDEKOMPLETOWANE_POLACZONE_PODS";
        public static string TOWARY = "TOWARY";
    }
}

namespace DorvaTor.ModelSTD.MAGAZYN.KOLUMNY
{
    /// <summary>
    /// Nazwy kolumn tabel podsumowania do raportu. WAGA_SUMA ma tę samą nazwę co kolumna pozycji, z której jest sumowana.
    /// </summary>
    public class KolPodsMag
    {
        public static string DATA_TERAZ = "DATA_TERAZ";
        public static string ILOSC = "ILOSC";
        public static string LICZBA_DOK = "LICZBA_DOK";
        public static string LICZBA_POZ = "LICZBA_POZ";
        public static string LICZBA_TOWAROW = "LICZBA_TOWAROW";
        public static string LISTA_MAG_NR = "LISTA_MAG_NR";
        public static string LISTA_MAG_NR_PELNY = "LISTA_MAG_NR_PELNY";
        public static string OPER_IMIE = "OPER_IMIE";
        public static string OPER_LOGIN = "OPER_LOGIN";
        public static string OPER_NAZWISKO = "OPER_NAZWISKO";
        public static string WAGA_SUMA = "WAGA_SUMA";
    }
}

/*
 * Column names that the converters use to read warehouse position rows: WyciagnijDanePozycji looks
 * each one up by name and falls back to a default when the table lacks it. The fields are static
 * but not readonly, so assigning one at run time changes the name for every reader.
 */
namespace DorvaTor.ModelSTD.MAGAZYN.KOLUMNY
{
    /// <summary>
    /// Nazwy kolumn tabel pozycji (i towarów) modułu magazynu.
    /// </summary>
    public class KolPozMag
    {
        /// <summary>
        /// The four DOK_ columns carry the position's source document, so a position row alone can
        /// be turned into DaneZrodla without the document table.
        /// </summary>
        public static string DOK_ID = "DOK_ID";
        public static string DOK_NAZWA_BAZY = "DOK_NAZWA_BAZY";
        public static string DOK_NUMER = "DOK_NUMER";
        public static string DOK_ZRODLO = "DOK_ZRODLO";
        public static string EAN = "EAN";
        public static string ID = "ID";
        public static string ID_MIARY = "ID_MIARY";
        public static string ID_OPERATORA = "ID_OPERATORA";
        /// <summary>
        /// ID and ID_POZYCJI are read into separate fields (Id and IdPozycji) of a picking
        /// position.
        /// </summary>
        public static string ID_POZYCJI = "ID_POZYCJI";
        public static string ID_TOWARU = "ID_TOWARU";
        public static string ILOSC = "ILOSC";
        public static string ILOSC_BRAKUJACA = "ILOSC_BRAKUJACA";
        public static string ILOSC_PODST = "ILOSC_PODST";
        public static string ILOSC_POR = "ILOSC_POR";
        public static string JM = "JM";
        public static string JM_PODS = "JM_PODS";
        public static string JM_POR = "JM_POR";
        public static string MAGAZYN = "MAGAZYN";
        public static string MAGAZYN_ID = "MAGAZYN_ID";
        public static string MIEJSCE = "MIEJSCE";
        public static string M_REZ = "M_REZ";
        public static string M_STAN = "M_STAN";
        public static string NAZWA = "NAZWA";
        public static string OPERATOR = "OPERATOR";
        public static string SKL_PRZEL = "SKL_PRZEL";
        /// <summary>
        /// STAN may hold either a state name or its number; WyciagnijDanePozycji parses both.
        /// </summary>
        public static string STAN = "STAN";
        public static string SYMBOL = "SYMBOL";
        public static string UWAGI_STAN = "UWAGI_STAN";
        public static string WAGA_SUMA = "WAGA_SUMA";
        public static string WAGA_SZTUKA = "WAGA_SZTUKA";
    }
}

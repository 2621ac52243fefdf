/*
 * Names the columns of the FedEx package table as public static strings;
 * PaczkaFedExKonwerter.Konwertuj reads a DataRow through them.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX
{
    /// <summary>
    /// Pola które są w tabeli
    /// </summary>
    public static class KPPFedEx
    {
        public static string ID = "Id";
        /// <summary>
        /// Konwertuj parses LIST_ID as an integer and passes it first to the RekordPaczkiFedEx
        /// constructor.
        /// </summary>
        public static string LIST_ID = "LIST_ID";
        public static string NUMER_PP = "NUMER_PP";
        public static string TYP = "TYP";
        public static string WAGA = "WAGA";
        public static string DLUGOSC = "DLUGOSC";
        public static string SZEROKOSC = "SZEROKOSC";
        public static string WYSOKOSC = "WYSOKOSC";
        public static string CZY_KSZTALT = "CZY_KSZTALT";
        public static string WAGA_GABARYTOWA = "WAGA_GABARYTOWA";
        public static string NR_EXT = "NR_EXT";
    }
}

namespace DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE
{
    /// <summary>
    /// Holds the column names of the shipment table as static strings, so the reader in
    /// ListPatron.Konwertuj and the table share one spelling of each column.
    /// </summary>
    public class KlPatron
    {
        /// <summary>
        /// The constructor does nothing, because every member of the class is static.
        /// </summary>
        public KlPatron()
        {
        }

        /// <summary>
        /// Column names are public static fields, not constants, so any code can reassign them at
        /// run time and change which column a read uses.
        /// </summary>
        public static string ID = "ID";

        /// <summary>
        /// Nazwa pola bazy danych. 
        /// </summary>
        public static string PMS = "PMS";

        /// <summary>
        /// Konwertuj and the insert statement in ListPatron never read this name.
        /// </summary>
        public static string ID_PMS = "ID_PMS";
        
        /// <summary>
        /// Nazwa pola bazy danych. 
        /// </summary>
        public static string KWOTA_UBEZPIECZENIA = "KWOTA_UBEZPIECZENIA";

        /// <summary>
        /// Nazwa pola bazy danych. 
        /// </summary>
        public static string MPK = "MPK";

        /// <summary>
        /// Nazwa pola bazy danych. 
        /// </summary>
        public static string FORMAT_ETYKIETY = "FORMAT_ETYKIETY";

        /// <summary>
        /// Nazwa pola bazy danych. 
        /// </summary>
        public static string NADAWCA_CZY_FIRMA = "NADAWCA_CZY_FIRMA";

        /// <summary>
        /// Nazwa pola bazy danych. 
        /// </summary>
        public static string NADAWCA_EMAIL = "NADAWCA_EMAIL";

        /// <summary>
        /// Nazwa pola bazy danych. 
        /// </summary>
        public static string NADAWCA_KOD_KRAJ = "NADAWCA_KOD_KRAJU";

        /// <summary>
        /// Nazwa pola bazy danych. 
        /// </summary>
        public static string NADAWCA_KOD_POCZTOWY = "NADAWCA_KOD_POCZTOWY";

        /// <summary>
        /// Nazwa pola bazy danych. 
        /// </summary>
        public static string NADAWCA_MIASTO = "NADAWCA_MIASTO";

        /// <summary>
        /// Nazwa pola bazy danych. 
        /// </summary>
        public static string NADAWCA_NAZWA = "NADAWCA_NAZWA";

        /// <summary>
        /// Nazwa pola bazy danych. 
        /// </summary>
        public static string NADAWCA_ULICA = "NADAWCA_ULICA";


        /// <summary>
        /// Nazwa pola bazy danych. 
        /// </summary>
        public static string NADAWCA_NAZWISKO = "NADAWCA_NAZWISKO";

        /// <summary>
        /// Nazwa pola bazy danych. 
        /// </summary>
        public static string NADAWCA_TELEFON = "NADAWCA_TELEFON";

        /// <summary>
        /// Konwertuj and the insert statement in ListPatron never read this name.
        /// </summary>
        public static string NAZWA_BAZY_PMS = "NAZWA_BAZY_PMS";

        /// <summary>
        /// Konwertuj and the insert statement in ListPatron never read this name.
        /// </summary>
        public static string NUMER_PMS = "NUMER_PMS";

        /// <summary>
        /// Nazwa pola bazy danych. 
        /// </summary>
        public static string NUMER_LP = "NUMER_LP";

        /// <summary>
        /// Nazwa pola bazy danych. 
        /// </summary>
        public static string NUMER_ZEWNETRZNY = "NUMER_ZEWNETRZNY";

        /// <summary>
        /// Nazwa pola bazy danych. 
        /// </summary>
        public static string ODBIORCA_CZY_FIRMA = "ODBIORCA_CZY_FIRMA";

        /// <summary>
        /// Nazwa pola bazy danych. 
        /// </summary>
        public static string ODBIORCA_EMAIL = "ODBIORCA_EMAIL";

        /// <summary>
        /// Nazwa pola bazy danych. 
        /// </summary>
        public static string ODBIORCA_KOD_KRAJU = "ODBIORCA_KOD_KRAJU";

        /// <summary>
        /// Nazwa pola bazy danych. 
        /// </summary>
        public static string ODBIORCA_KOD_POCZTOWY = "ODBIORCA_KOD_POCZTOWY";

        /// <summary>
        /// Nazwa pola bazy danych. 
        /// </summary>
        public static string ODBIORCA_MIASTO = "ODBIORCA_MIASTO";

        /// <summary>
        /// Nazwa pola bazy danych. 
        /// </summary>
        public static string ODBIORCA_NAZWA = "ODBIORCA_NAZWA";

        /// <summary>
        /// Nazwa pola bazy danych. 
        /// </summary>
        public static string ODBIORCA_ULICA = "ODBIORCA_ULICA";

        /// <summary>
        /// Nazwa pola bazy danych. 
        /// </summary>
        public static string ODBIORCA_NAZWISKO = "ODBIORCA_NAZWISKO";

        /// <summary>
        /// Nazwa pola bazy danych. 
        /// </summary>
        public static string ODBIORCA_TELEFON = "ODBIORCA_TELEFON";

        /// <summary>
        /// Nazwa pola bazy danych. 
        /// </summary>
        public static string OPIS_ZAWARTOSCI = "OPIS_ZAWARTOSCI";

        /// <summary>
        /// Nazwa pola bazy danych. 
        /// </summary>
        public static string POBRANIE_KWOTA = "POBRANIE_KWOTA";

        /// <summary>
        /// Nazwa pola bazy danych. 
        /// </summary>
        public static string POBRANIE_NR_KONTA = "POBRANIE_NR_KONTA";

        /// <summary>
        /// Nazwa pola bazy danych. 
        /// </summary>
        public static string SERWIS_ID = "SERWIS_ID";

        /// <summary>
        /// Nazwa pola bazy danych. 
        /// </summary>
        public static string SERWIS_NAZWA = "SERWIS_NAZWA";

        /// <summary>
        /// Nazwa pola bazy danych. 
        /// </summary>
        public static string USLUGA_DOR_W_SOBOTE = "USLUGA_DOR_W_SOBOTE";

        /// <summary>
        /// Nazwa pola bazy danych. 
        /// </summary>
        public static string USLUGA_SERWIS_EMAIL = "USLUGA_SERWIS_EMAIL";

        /// <summary>
        /// Nazwa pola bazy danych. 
        /// </summary>
        public static string USLUGA_SERWIS_SMS = "USLUGA_SERWIS_SMS";

        /// <summary>
        /// Nazwa pola bazy danych. 
        /// </summary>
        public static string USLUGA_ZWROT_DOKUMENTOW = "USLUGA_ZWROT_DOKUMENTOW";


    }
}

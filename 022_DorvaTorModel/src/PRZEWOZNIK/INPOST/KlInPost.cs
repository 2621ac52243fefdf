/*
 * Holds public static string fields whose text equals the field name, except NADAWCA_KOD_KRAJ;
 * other code can use these values through the class instead of repeating literals. There are no
 * methods or instance state.
 */
namespace DorvaTor.Model.PRZEWOZNIK.INPOST
{
    /// <summary>
    /// Because these are static fields rather than const, other assemblies read the values at run
    /// time and see a changed value without recompiling, but the fields cannot serve as switch case
    /// labels or attribute arguments.
    /// </summary>
    public class KlInPost
    {
        //CONSTS
        public static string ID = "ID";
        public static string PMS = "PMS";
        public static string ID_PMS = "ID_PMS";
        public static string KWOTA_UBEZPIECZENIA = "KWOTA_UBEZPIECZENIA";
        public static string MPK = "MPK";
        public static string FORMAT_ETYKIETY = "FORMAT_ETYKIETY";
        public static string NADAWCA_CZY_FIRMA = "NADAWCA_CZY_FIRMA";
        public static string NADAWCA_EMAIL = "NADAWCA_EMAIL";
        /// <summary>
        /// The value ends in KRAJU though the field name ends in KRAJ, so search by the value when
        /// tracing uses.
        /// </summary>
        public static string NADAWCA_KOD_KRAJ = "NADAWCA_KOD_KRAJU";
        public static string NADAWCA_KOD_POCZTOWY = "NADAWCA_KOD_POCZTOWY";
        public static string NADAWCA_MIASTO = "NADAWCA_MIASTO";
        public static string NADAWCA_NAZWA = "NADAWCA_NAZWA";
        public static string NADAWCA_ULICA = "NADAWCA_ULICA";
        public static string NADAWCA_NAZWISKO = "NADAWCA_NAZWISKO";
        public static string NADAWCA_TELEFON = "NADAWCA_TELEFON";
        public static string NAZWA_BAZY_PMS = "NAZWA_BAZY_PMS";
        public static string NUMER_PMS = "NUMER_PMS";
        public static string NUMER_LP = "NUMER_LP";
        public static string NUMER_ZEWNETRZNY = "NUMER_ZEWNETRZNY";
        /// <summary>
        /// The ODBIORCA_ values mirror the NADAWCA_ values, suffix for suffix.
        /// </summary>
        public static string ODBIORCA_CZY_FIRMA = "ODBIORCA_CZY_FIRMA";
        public static string ODBIORCA_EMAIL = "ODBIORCA_EMAIL";
        public static string ODBIORCA_KOD_KRAJU = "ODBIORCA_KOD_KRAJU";
        public static string ODBIORCA_KOD_POCZTOWY = "ODBIORCA_KOD_POCZTOWY";
        public static string ODBIORCA_MIASTO = "ODBIORCA_MIASTO";
        public static string ODBIORCA_NAZWA = "ODBIORCA_NAZWA";
        public static string ODBIORCA_ULICA = "ODBIORCA_ULICA";
        public static string ODBIORCA_NAZWISKO = "ODBIORCA_NAZWISKO";
        public static string ODBIORCA_TELEFON = "ODBIORCA_TELEFON";
        public static string OPIS_ZAWARTOSCI = "OPIS_ZAWARTOSCI";
        public static string POBRANIE_KWOTA = "POBRANIE_KWOTA";
        public static string POBRANIE_NR_KONTA = "POBRANIE_NR_KONTA";
        public static string SERWIS_ID = "SERWIS_ID";
        public static string SERWIS_NAZWA = "SERWIS_NAZWA";
        /// <summary>
        /// Like the NADAWCA_ and ODBIORCA_ fields, the USLUGA_ fields share one prefix.
        /// </summary>
        public static string USLUGA_DOR_W_SOBOTE = "USLUGA_DOR_W_SOBOTE";
        public static string USLUGA_SERWIS_EMAIL = "USLUGA_SERWIS_EMAIL";
        public static string USLUGA_SERWIS_SMS = "USLUGA_SERWIS_SMS";
        public static string USLUGA_ZWROT_DOKUMENTOW = "USLUGA_ZWROT_DOKUMENTOW";
    }
}

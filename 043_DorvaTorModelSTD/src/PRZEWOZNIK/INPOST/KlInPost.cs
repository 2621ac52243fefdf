/*
 * Defines a fixed set of string keys, one public static field per key, each holding text equal to
 * its own field name with one exception noted below. The keys group by prefix: NADAWCA_ and
 * ODBIORCA_ address entries, POBRANIE_, SERWIS_ and USLUGA_ options, plus identifiers and numbers.
 * KpInPost in the same namespace holds a matching set for single parcels, and both define ID with
 * the same value "ID".
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.INPOST
{
    /// <summary>
    /// The fields are static but neither const nor readonly, so assigning one anywhere changes that
    /// key for all code in the process. The class has no instance members.
    /// </summary>
    public class KlInPost
    {       
        #region Members
        
        public static string ID = "ID";
        public static string PMS = "PMS";
        public static string ID_PMS = "ID_PMS";
        public static string KWOTA_UBEZPIECZENIA = "KWOTA_UBEZPIECZENIA";
        public static string MPK = "MPK";
        public static string FORMAT_ETYKIETY = "FORMAT_ETYKIETY";
        public static string NADAWCA_CZY_FIRMA = "NADAWCA_CZY_FIRMA";
        public static string NADAWCA_EMAIL = "NADAWCA_EMAIL";
        /// <summary>
        /// The field name ends in KRAJ but its value ends in KRAJU, like ODBIORCA_KOD_KRAJU, so a
        /// literal typed from the field name would not equal this key.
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
        public static string USLUGA_DOR_W_SOBOTE = "USLUGA_DOR_W_SOBOTE";
        public static string USLUGA_SERWIS_EMAIL = "USLUGA_SERWIS_EMAIL";
        public static string USLUGA_SERWIS_SMS = "USLUGA_SERWIS_SMS";
        public static string USLUGA_ZWROT_DOKUMENTOW = "USLUGA_ZWROT_DOKUMENTOW";
        #endregion


    }
}

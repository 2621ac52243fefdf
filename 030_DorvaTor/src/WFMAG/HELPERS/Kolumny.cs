/*
 * Holds string keys grouped by prefix: DOST_, DOK_, KOH_, ADR_, MD_, KON_, MD_DOK_ and MD_PKT_,
 * plus a separate DOK_KOD_KRESKOWY. Each value is exactly the text of its own field name, so code
 * can name a key through the field instead of repeating the literal. The members are static fields
 * rather than const, so callers read their values at run time instead of having them copied in at
 * compile time.
 */
namespace DorvaTor.WFMAG.HELPERS
{
    /// <summary>
    /// The fields are not readonly, so any code can assign them, and every later reader in the
    /// process sees the change.
    /// </summary>
    public static class Kolumny
    {
        public static string DOST_FORMA_DOSTAWY_ID = "DOST_FORMA_DOSTAWY_ID";
        public static string DOST_FORMA_DOSTAWY = "DOST_FORMA_DOSTAWY";

        /// <summary>
        /// Changing a value string here changes the key for every reader of that field. Renaming
        /// only the field leaves the key text as it was.
        /// </summary>
        public static string DOK_ID = "DOK_ID";
        public static string DOK_ID_MAGAZYNU = "DOK_ID_MAGAZYNU";
        public static string DOK_MAGAZYN = "DOK_MAGAZYN";
        public static string DOK_RODZAJ = "DOK_RODZAJ";
        public static string DOK_TYP = "DOK_TYP";
        public static string DOK_TYP_ID = "DOK_TYP_ID";
        public static string DOK_TYP_SYGN = "DOK_TYP_SYGN";
        public static string DOK_NUMER = "DOK_NUMER";
        public static string DOK_FP = "DOK_FP";
        public static string DOK_DATA_WYST = "DOK_DATA_WYST";
        public static string DOK_WALUTA = "DOK_WALUTA";
        public static string DOK_WART_BRUTTO = "DOK_WART_BRUTTO";
        public static string DOK_WART_BRUTTO_WAL = "DOK_WART_BRUTTO_WAL";
        public static string DOK_NAZWA_OPERATORA_PRZESYLKI = "DOK_NAZWA_OPERATORA_PRZESYLKI";
        public static string DOK_NUMER_PRZESYLKI = "DOK_NUMER_PRZESYLKI";
        public static string DOK_NUMER_TRANSAKCJI = "DOK_NUMER_TRANSAKCJI";
        public static string DOK_POZOSTALO = "DOK_POZOSTALO";
        public static string DOK_WAGA = "DOK_WAGA";
        public static string DOK_UWAGI = "DOK_UWAGI";

        public static string KOH_ID = "KOH_ID";
        public static string KOH_NAZWA = "KOH_NAZWA";
        public static string KOH_NAZWA_PELNA = "KOH_NAZWA_PELNA";
        public static string KOH_NIP = "KOH_NIP";

        /// <summary>
        /// ADR_ and MD_ share suffixes such as KRAJ, KOD_POCZT, MIEJSCOWOSC, ULICA and TELEFON, so
        /// a key from one group maps to the other by swapping the prefix.
        /// </summary>
        public static string ADR_KRAJ = "ADR_KRAJ";
        public static string ADR_KRAJ_NAZWA = "ADR_KRAJ_NAZWA";
        public static string ADR_KOD_POCZT = "ADR_KOD_POCZT";
        public static string ADR_MIEJSCOWOSC = "ADR_MIEJSCOWOSC";
        public static string ADR_ULICA = "ADR_ULICA";
        public static string ADR_EMAIL = "ADR_EMAIL";
        public static string ADR_TELEFON = "ADR_TELEFON";

        public static string MD_ID = "MD_ID";
        public static string MD_KRAJ = "MD_KRAJ";
        public static string MD_KRAJ_NAZWA = "MD_KRAJ_NAZWA";
        public static string MD_KOD_POCZT = "MD_KOD_POCZT";
        public static string MD_MIEJSCOWOSC = "MD_MIEJSCOWOSC";
        public static string MD_ULICA = "MD_ULICA";
        public static string MD_FIRMA = "MD_FIRMA";
        public static string MD_ODBIORCA = "MD_ODBIORCA";
        public static string MD_TELEFON = "MD_TELEFON";
        public static string MD_KOD_PUNKTU = "MD_KOD_PUNKTU";

        public static string KON_IMIE = "KON_IMIE";
        public static string KON_NAZWISKO = "KON_NAZWISKO";
        public static string KON_TELEFON = "KON_TELEFON";
        /// <summary>
        /// KON_TELFON_KOM has the same spelling in its field name and its value, so a lookup must
        /// use exactly that text.
        /// </summary>
        public static string KON_TELFON_KOM = "KON_TELFON_KOM";
        public static string KON_EMAIL = "KON_EMAIL";

        /// <summary>
        /// MD_DOK_ and MD_PKT_ repeat the ten MD_ suffixes, from ID through KOD_PUNKTU.
        /// </summary>
        public static string MD_DOK_ID = "MD_DOK_ID";
        public static string MD_DOK_KRAJ = "MD_DOK_KRAJ";
        public static string MD_DOK_KRAJ_NAZWA = "MD_DOK_KRAJ_NAZWA";
        public static string MD_DOK_KOD_POCZT = "MD_DOK_KOD_POCZT";
        public static string MD_DOK_MIEJSCOWOSC = "MD_DOK_MIEJSCOWOSC";
        public static string MD_DOK_ULICA = "MD_DOK_ULICA";
        public static string MD_DOK_FIRMA = "MD_DOK_FIRMA";
        public static string MD_DOK_ODBIORCA = "MD_DOK_ODBIORCA";
        public static string MD_DOK_TELEFON = "MD_DOK_TELEFON";
        public static string MD_DOK_KOD_PUNKTU = "MD_DOK_KOD_PUNKTU";

        public static string MD_PKT_ID = "MD_PKT_ID";
        public static string MD_PKT_KRAJ = "MD_PKT_KRAJ";
        public static string MD_PKT_KRAJ_NAZWA = "MD_PKT_KRAJ_NAZWA";
        public static string MD_PKT_KOD_POCZT = "MD_PKT_KOD_POCZT";
        public static string MD_PKT_MIEJSCOWOSC = "MD_PKT_MIEJSCOWOSC";
        public static string MD_PKT_ULICA = "MD_PKT_ULICA";
        public static string MD_PKT_FIRMA = "MD_PKT_FIRMA";
        public static string MD_PKT_ODBIORCA = "MD_PKT_ODBIORCA";
        public static string MD_PKT_TELEFON = "MD_PKT_TELEFON";
        public static string MD_PKT_KOD_PUNKTU = "MD_PKT_KOD_PUNKTU";

        /// <summary>
        /// Sits apart from the other DOK_ keys but keeps the same rule that the value equals the
        /// field name.
        /// </summary>
        public static string DOK_KOD_KRESKOWY = "DOK_KOD_KRESKOWY";
    }
}

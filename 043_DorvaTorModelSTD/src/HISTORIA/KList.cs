/*
 * Holds string constants that name record fields, each value equal to or close to its identifier,
 * so code can refer to a field name through a symbol rather than a literal. In the code shown,
 * PodpaczkaHistorii uses ID as the property name in its change notifications; the other constants
 * are not referenced there.
 */
namespace DorvaTor.ModelSTD.HISTORIA
{
    /// <summary>
    /// Members declared const are copied into each compiled caller, so a changed value reaches
    /// another assembly only after that assembly is rebuilt.
    /// </summary>
    public static class KList
    {
        /// <summary>
        /// The value "Id" must match the Id property of PodpaczkaHistorii, whose setter raises
        /// PropertyChanged with this constant; if the two differ, listeners keyed on "Id" stop
        /// seeing updates.
        /// </summary>
        public const string ID = "Id";
        public const string ID_EXT = "ID_EXT";
        public const string AKTYWNY = "AKTYWNY";
        public const string PMS = "Pms";
        public const string NAZWA_BAZY = "NAZWA_BAZY";
        public const string NUMER_LP = "NUMER_LP";
        public const string NUMER_PMS = "NUMER_PMS";
        public const string ODBIORCA_NAZWA = "ODBIORCA_NAZWA";
        public const string ODBIORCA_CZY_FIRMA = "ODBIORCA_CZY_FIRMA";
        public const string ODBIORCA_NIP = "ODBIORCA_NIP";
        public const string ODBIORCA_IMIE = "ODBIORCA_IMIE";
        public const string ODBIORCA_NAZWISKO = "ODBIORCA_NAZWISKO";
        public const string ODBIORCA_MIASTO = "ODBIORCA_MIASTO";
        public const string ODBIORCA_KOD_POCZTOWY = "ODBIORCA_KOD_POCZTOWY";
        public const string ODBIORCA_KOD_KRAJU = "ODBIORCA_KOD_KRAJU";
        public const string ODBIORCA_NAZWA_KRAJU = "ODBIORCA_NAZWA_KRAJU";
        public const string ODBIORCA_ULICA = "ODBIORCA_ULICA";
        public const string ODBIORCA_NUMER_DOMU = "ODBIORCA_NUMER_DOMU";
        public const string ODBIORCA_NR_LOKALU = "ODBIORCA_NR_LOKALU";
        public const string ODBIORCA_TELEFON = "ODBIORCA_TELEFON";
        public const string ODBIORCA_EMAIL = "ODBIORCA_EMAIL";
        public const string POBRANIE_KWOTA = "POBRANIE_KWOTA";
        public const string ROZLICZONA_KWOTA_POBRANIA = "ROZLICZONA_KWOTA_POBRANIA";
        public const string UBEZPIECZENIE_KWOTA = "UBEZPIECZENIE_KWOTA";
        public const string OPIS_ZAWARTOSCI = "OPIS_ZAWARTOSCI";
        public const string UWAGI = "UWAGI";
        public const string DATA_IMPORTU = "DATA_IMPORTU";
        public const string DATA_EKSPORTU = "DATA_EKSPORTU";
        public const string DATA_ZAMKNIECIA = "DATA_ZAMKNIECIA";
        public const string DATA_AKTUALIZACJI_STATUSU = "DATA_AKTUALIZACJI_STATUSU";
        public const string DATA_SPRAWDZENIA_STATUSU = "DATA_SPRAWDZENIA_STATUSU";
        public const string DATA_WYSTAPIENIA_STATUSU = "DATA_WYSTAPIENIA_STATUSU";
        public const string SYMBOL_STATUSU = "SYMBOL_STATUSU";
        /// <summary>
        /// Unlike the const members, this is a static field: its value is read at run time and can
        /// be reassigned, and it cannot be used where a constant expression is required, such as a
        /// case label or an attribute argument.
        /// </summary>
        public static string SATUS = "SATUS";
        public const string STATUS_OPIS = "STATUS_OPIS";
        public const string STATUS_KONIEC = "STATUS_KONIEC";
        public const string NUMER_DWP = "NUMER_DWP";
        public const string LI_PACZEK = "LI_PACZEK";
        public const string WAGA_PACZEK = "WAGA_PACZEK";
        public const string CZY_IGNOROWANY = "CZY_IGNOROWANY";
        public const string METODA_EKSPORTU = "METODA_EKSPORTU";
        public const string GUID_KONTA = "GUID_KONTA";
        public const string NAZWA_KONTA = "NAZWA_KONTA";
        public const string KOD_SD = "KOD_SD";
        public const string NAZWA_SD = "NAZWA_SD";
        public const string URL_TRACKING = "URL_TRACKING";
        /// <summary>
        /// Also a static field, not a const, so the same run-time read and reassignment apply as
        /// for SATUS.
        /// </summary>
        public static string ID_UZYT_WPR = "ID_UZYT_WPR";
        public const string ID_UZYT_MOD = "ID_UZYT_MOD";
        public const string DATA_MODYFIKACJI = "DATA_MODYFIKACJI";
        /// <summary>
        /// Another static field, read at run time like SATUS and ID_UZYT_WPR.
        /// </summary>
        public static string DATA_UTWORZENIA = "DATA_UTWORZENIA";
        public const string ADRES_PUNKTU_ODBIORU = "ADRES_PUNKTU_ODBIORU";
        public const string ID_STANOWISKA = "ID_STANOWISKA";
        public const string CENA_NETTO = "CENA_NETTO";
        public const string CENA_WALUTA="CENA_WALUTA";

    }

}

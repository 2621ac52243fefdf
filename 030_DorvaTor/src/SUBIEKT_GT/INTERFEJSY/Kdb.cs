/*
 * Gathers string keys under one class, each holding exactly its own name as text, except DOK_UWAGI
 * and DOK_FLAGA, whose values drop the DOK_ prefix. Keys are grouped by prefix: ADR_, DOK_ and
 * KOH_ entries, DOK_ADRH_ entries and ten numbered entries for each DOK_EXTFIELD_ kind. Most are
 * const, but the DOK_ADRH_, LICZBA and KWOTA entries and DOK_LI_TOWAROW are static fields. Callers
 * read those at run time, and they cannot be used where a compile-time constant is required, such
 * as case labels or attribute arguments.
 */
namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    /// <summary>
    /// Has no instance members, so an instance adds nothing; the keys are reached through the type
    /// name.
    /// </summary>
    public class Kdb
    {
        /// <summary>
        /// ADR_ group, each text matching its name letter for letter; KOH_NAZWA_GLOWNA sits among
        /// them although its prefix differs.
        /// </summary>
        public const string ADR_ID = "ADR_ID";
        public const string ADR_TYP_ADRESU = "ADR_TYP_ADRESU";
        public const string ADR_NAZWA = "ADR_NAZWA";
        public const string KOH_NAZWA_GLOWNA = "KOH_NAZWA_GLOWNA";
        public const string ADR_NAZWA_PELNA = "ADR_NAZWA_PELNA";
        public const string ADR_TELEFON = "ADR_TELEFON";
        public const string ADR_ULICA = "ADR_ULICA";
        public const string ADR_NR_DOM = "ADR_NR_DOM";
        public const string ADR_NR_LOKAL = "ADR_NR_LOKAL";
        public const string ADR_KOD = "ADR_KOD";
        public const string ADR_MIEJSCOWOSC = "ADR_MIEJSCOWOSC";
        public const string ADR_ADRES = "ADR_ADRES";
        public const string ADR_NIP = "ADR_NIP";
        public const string ADR_KRAJ = "ADR_KRAJ";
        public const string ADR_KRAJ_NAZWA = "ADR_KRAJ_NAZWA";

        /// <summary>
        /// DOK_ keys; KOH_ID_RODZAJ at the end of this block carries the KOH_ prefix but is kept
        /// here.
        /// </summary>
        public const string DOK_ID = "DOK_ID";
        public const string DOK_TYP = "DOK_TYP";
        public const string DOK_PODTYP = "DOK_PODTYP";
        public const string DOK_KATEGORIA = "DOK_KATEGORIA";
        public const string DOK_KATEGORIA_ID = "DOK_KATEGORIA_ID";
        public const string DOK_TYTUL = "DOK_TYTUL";
        public const string DOK_PODTYTUL = "DOK_PODTYTUL";
        public const string DOK_DATA_WYST = "DOK_DATA_WYST";
        public const string DOK_DATA_UTWORZENIA = "DOK_DATA_UTWORZENIA";
        public const string DOK_NR = "DOK_NR";
        public const string DOK_NR_PELNY = "DOK_NR_PELNY";
        public const string DOK_NR_PELNY_ORYG = "DOK_NR_PELNY_ORYG";
        public const string DOK_ODBIORCA_ID = "DOK_ODBIORCA_ID";
        public const string DOK_ADR_DOSTAWY_ID = "DOK_ADR_DOSTAWY_ID";
        public const string KOH_ID_RODZAJ = "KOH_ID_RODZAJ";

        /// <summary>
        /// DOK_ and KOH_ keys are mixed and the blocks are not sorted by prefix, so look a key up
        /// by name rather than by position before adding a duplicate.
        /// </summary>
        public const string DOK_NAZWA = "DOK_NAZWA";
        public const string DOK_NAZWA_PELNA = "DOK_NAZWA_PELNA";
        public const string KOH_NIP = "KOH_NIP";
        public const string KOH_IMIE = "KOH_IMIE";

        public const string KOH_NAZWISKO = "KOH_NAZWISKO";
        public const string KOH_REGON = "KOH_REGON";
        public const string KOH_PESEL = "KOH_PESEL";
        public const string KOH_CZY_JEDN = "KOH_CZY_JEDN";
        public const string DOK_WART_BRUTTO = "DOK_WART_BRUTTO";
        public const string DOK_KW_DO_ZAPLATY = "DOK_KW_DO_ZAPLATY";
        public const string DOK_WALUTA = "DOK_WALUTA";

        /// <summary>
        /// DOK_KW_ keys sit next to KREDYT_KWOTA and KREDYT_NAZWA, which are the only keys with a
        /// KREDYT_ prefix.
        /// </summary>
        public const string DOK_KW_KARTA = "DOK_KW_KARTA";
        public const string KREDYT_KWOTA = "KREDYT_KWOTA";
        public const string KREDYT_NAZWA = "KREDYT_NAZWA";
        public const string DOK_KARTA_NAZWA = "DOK_KARTA_NAZWA";
        public const string DOK_KW_GOTOWKA = "DOK_KW_GOTOWKA";
        public const string DOK_KW_PRZELEW = "DOK_KW_PRZELEW";
        public const string DOK_KW_PRZEDPLATA = "DOK_KW_PRZEDPLATA";
        public const string DOK_LI_POZYCJI = "DOK_LI_POZYCJI";
        /// <summary>
        /// Text is "UWAGI", not "DOK_UWAGI", so any lookup keyed on this constant matches the
        /// shorter string, and renaming the constant does not change the key.
        /// </summary>
        public const string DOK_UWAGI = "UWAGI";
        public const string DOK_ODROCZENIE_PLATNOSCI = "DOK_ODROCZENIE_PLATNOSCI";

        /// <summary>
        /// The MAGAZYN_ keys have no DOK_ prefix although they sit in a DOK_ block; POZ_1_NAZWA
        /// likewise keeps its own POZ_ prefix.
        /// </summary>
        public const string MAGAZYN_SYMBOL = "MAGAZYN_SYMBOL";
        public const string MAGAZYN_ID = "MAGAZYN_ID";
        public const string DOK_WAGA = "DOK_WAGA";
        public const string POZ_1_NAZWA = "POZ_1_NAZWA";

        public const string DOK_NR_ZRODLOWY = "DOK_NR_ZRODLOWY";
        public const string DOK_ID_ZRODLOWY = "DOK_ID_ZRODLOWY";
        public const string DOK_NR_KONCOWY = "DOK_NR_KONCOWY";
        public const string DOK_ZRODLOWY_WYSTAWIL = "DOK_ZRODLOWY_WYSTAWIL";
        public const string DOK_KONCOWY_WYSTAWIL = "DOK_KONCOWY_WYSTAWIL";
        public const string DOK_WYSTAWIL = "DOK_WYSTAWIL";
        /// <summary>
        /// Text is "FLAGA" without the DOK_ prefix, the same pattern as DOK_UWAGI.
        /// </summary>
        public const string DOK_FLAGA = "FLAGA";

        /// <summary>
        /// DOK_STATUS_ keys; the plain DOK_STATUS is a separate key from each suffixed variant.
        /// </summary>
        public const string DOK_STATUS = "DOK_STATUS";
        public const string DOK_STATUS_OPIS = "DOK_STATUS_OPIS";
        public const string DOK_STATUS_EX = "DOK_STATUS_EX";
        public const string DOK_STATUS_KSIEGOWY = "DOK_STATUS_KSIEGOWY";
        public const string DOK_STATUS_FISKALNY = "DOK_STATUS_FISKALNY";

        /// <summary>
        /// DOK_EXTFIELD_TEKST keys are numbered 01 to 10 with two-digit zero-padded suffixes, so a
        /// key formed from index 3 needs "DOK_EXTFIELD_TEKST" + 3.ToString("00") to give
        /// DOK_EXTFIELD_TEKST03.
        /// </summary>
        public const string DOK_EXTFIELD_TEKST01 = "DOK_EXTFIELD_TEKST01";
        public const string DOK_EXTFIELD_TEKST02 = "DOK_EXTFIELD_TEKST02";
        public const string DOK_EXTFIELD_TEKST03 = "DOK_EXTFIELD_TEKST03";
        public const string DOK_EXTFIELD_TEKST04 = "DOK_EXTFIELD_TEKST04";
        public const string DOK_EXTFIELD_TEKST05 = "DOK_EXTFIELD_TEKST05";
        public const string DOK_EXTFIELD_TEKST06 = "DOK_EXTFIELD_TEKST06";
        public const string DOK_EXTFIELD_TEKST07 = "DOK_EXTFIELD_TEKST07";
        public const string DOK_EXTFIELD_TEKST08 = "DOK_EXTFIELD_TEKST08";
        public const string DOK_EXTFIELD_TEKST09 = "DOK_EXTFIELD_TEKST09";
        public const string DOK_EXTFIELD_TEKST10 = "DOK_EXTFIELD_TEKST10";
        /// <summary>
        /// From here the DOK_ADRH_ keys are static rather than const. Their text follows the same
        /// rule, but it is assigned when the class is first used and any code that writes to these
        /// fields can overwrite it.
        /// </summary>
        public static string DOK_ADRH_ID = "DOK_ADRH_ID";
        public static string DOK_ADRH_NAZWA = "DOK_ADRH_NAZWA";
        public static string DOK_ADRH_KRAJ_KOD = "DOK_ADRH_KRAJ_KOD";
        public static string DOK_ADRH_KRAJ_NAZ = "DOK_ADRH_KRAJ_NAZ";
        public static string DOK_ADRH_KOD = "DOK_ADRH_KOD";
        public static string DOK_ADRH_MIASTO = "DOK_ADRH_MIASTO";
        public static string DOK_ADRH_ULICA = "DOK_ADRH_ULICA";
        public static string DOK_ADRH_NR_DOM = "DOK_ADRH_NR_DOM";
        public static string DOK_ADRH_NR_LOKAL = "DOK_ADRH_NR_LOKAL";
        public static string DOK_ADRH_TELEFON = "DOK_ADRH_TELEFON";

        /// <summary>
        /// LICZBA keys 01 to 10, static like the DOK_ADRH_ group.
        /// </summary>
        public static string DOK_EXTFIELD_LICZBA01 = "DOK_EXTFIELD_LICZBA01";
        public static string DOK_EXTFIELD_LICZBA02 = "DOK_EXTFIELD_LICZBA02";
        public static string DOK_EXTFIELD_LICZBA03 = "DOK_EXTFIELD_LICZBA03";
        public static string DOK_EXTFIELD_LICZBA04 = "DOK_EXTFIELD_LICZBA04";
        public static string DOK_EXTFIELD_LICZBA05 = "DOK_EXTFIELD_LICZBA05";
        public static string DOK_EXTFIELD_LICZBA06 = "DOK_EXTFIELD_LICZBA06";
        public static string DOK_EXTFIELD_LICZBA07 = "DOK_EXTFIELD_LICZBA07";
        public static string DOK_EXTFIELD_LICZBA08 = "DOK_EXTFIELD_LICZBA08";
        public static string DOK_EXTFIELD_LICZBA09 = "DOK_EXTFIELD_LICZBA09";
        public static string DOK_EXTFIELD_LICZBA10 = "DOK_EXTFIELD_LICZBA10";

        /// <summary>
        /// KWOTA keys 01 to 10, also static; the SLOWNIK keys that follow go back to const.
        /// </summary>
        public static string DOK_EXTFIELD_KWOTA01 = "DOK_EXTFIELD_KWOTA01";
        public static string DOK_EXTFIELD_KWOTA02 = "DOK_EXTFIELD_KWOTA02";
        public static string DOK_EXTFIELD_KWOTA03 = "DOK_EXTFIELD_KWOTA03";
        public static string DOK_EXTFIELD_KWOTA04 = "DOK_EXTFIELD_KWOTA04";
        public static string DOK_EXTFIELD_KWOTA05 = "DOK_EXTFIELD_KWOTA05";
        public static string DOK_EXTFIELD_KWOTA06 = "DOK_EXTFIELD_KWOTA06";
        public static string DOK_EXTFIELD_KWOTA07 = "DOK_EXTFIELD_KWOTA07";
        public static string DOK_EXTFIELD_KWOTA08 = "DOK_EXTFIELD_KWOTA08";
        public static string DOK_EXTFIELD_KWOTA09 = "DOK_EXTFIELD_KWOTA09";
        public static string DOK_EXTFIELD_KWOTA10 = "DOK_EXTFIELD_KWOTA10";
        public const string DOK_EXTFIELD_SLOWNIK01 = "DOK_EXTFIELD_SLOWNIK01";
        public const string DOK_EXTFIELD_SLOWNIK02 = "DOK_EXTFIELD_SLOWNIK02";
        public const string DOK_EXTFIELD_SLOWNIK03 = "DOK_EXTFIELD_SLOWNIK03";
        public const string DOK_EXTFIELD_SLOWNIK04 = "DOK_EXTFIELD_SLOWNIK04";
        public const string DOK_EXTFIELD_SLOWNIK05 = "DOK_EXTFIELD_SLOWNIK05";
        public const string DOK_EXTFIELD_SLOWNIK06 = "DOK_EXTFIELD_SLOWNIK06";
        public const string DOK_EXTFIELD_SLOWNIK07 = "DOK_EXTFIELD_SLOWNIK07";
        public const string DOK_EXTFIELD_SLOWNIK08 = "DOK_EXTFIELD_SLOWNIK08";
        public const string DOK_EXTFIELD_SLOWNIK09 = "DOK_EXTFIELD_SLOWNIK09";
        public const string DOK_EXTFIELD_SLOWNIK10 = "DOK_EXTFIELD_SLOWNIK10";

        /// <summary>
        /// The closing KOH_ keys, with DOK_LI_TOWAROW as the only static field among them.
        /// </summary>
        public const string KOH_SYMBOL = "KOH_SYMBOL";
        public static string DOK_LI_TOWAROW = "DOK_LI_TOWAROW";
        public const string KOH_EMAIL = "KOH_EMAIL";
        public const string KOH_ADRES_KORESP = "KOH_ADRES_KORESP";
        public const string KOH_ID = "KOH_ID";
        public const string KOH_CZY_OSOBA = "KOH_CZY_OSOBA";
        public const string KOH_ADRES_DOSTAWY = "KOH_ADRES_DOSTAWY";

    }

}

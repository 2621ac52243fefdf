/*
 * Supplies the column names of the FedEx list table as public static strings, so code that reads
 * or writes that table shares one spelling for each column. Every value equals its own field name,
 * with one exception: ID maps to "Id" in mixed case. The same "Id" spelling appears in
 * KPPFedEx.ID. Renaming a value here changes which column every caller addresses, so each value
 * must stay equal to the column name actually present in the table.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX
{
    /// <summary>
    /// Pola które są w tabeli
    /// </summary>
    public static class KLFedEx
    {
        /// <summary>
        /// ID is the one field whose text differs from its name ("Id", not "ID"), so an exact-case
        /// lookup must use this value rather than the field name.
        /// </summary>
        public static string ID = "Id";
        public static string ID_PMS = "ID_PMS";
        public static string PMS = "PMS";
        public static string NUMER_PMS = "NUMER_PMS";
        public static string NAZWA_BAZY = "NAZWA_BAZY";
        public static string METODA_EKSPORTU = "METODA_EKSPORTU";
        public static string NUMER_LP = "NUMER_LP";
        public static string NUMER_EXT = "NUMER_EXT";
        public static string NADAWCA_NUMER = "NADAWCA_NUMER";
        /// <summary>
        /// The ODBIORCA_ names form one contiguous block of receiver columns, running from
        /// ODBIORCA_NUMER down to ODBIORCA_EMAIL_KONTAKTOWY.
        /// </summary>
        public static string ODBIORCA_NUMER = "ODBIORCA_NUMER";
        public static string ODBIORCA_NR_EXT = "ODBIORCA_NR_EXT";
        public static string ODBIORCA_NAZWA = "ODBIORCA_NAZWA";
        public static string ODBIORCA_CZY_FIRMA = "ODBIORCA_CZY_FIRMA";
        public static string ODBIORCA_NIP = "ODBIORCA_NIP";
        public static string ODBIORCA_IMIE = "ODBIORCA_IMIE";
        public static string ODBIORCA_NAZWISKO = "ODBIORCA_NAZWISKO";
        public static string ODBIORCA_MIASTO = "ODBIORCA_MIASTO";
        public static string ODBIORCA_KOD_POCZTOWY = "ODBIORCA_KOD_POCZTOWY";
        public static string ODBIORCA_KOD_KRAJU = "ODBIORCA_KOD_KRAJU";
        public static string ODBIORCA_ULICA = "ODBIORCA_ULICA";
        public static string ODBIORCA_NUMER_DOMU = "ODBIORCA_NUMER_DOMU";
        public static string ODBIORCA_NR_LOKALU = "ODBIORCA_NR_LOKALU";
        public static string ODBIORCA_TEL_KONTAKTOWY = "ODBIORCA_TEL_KONTAKTOWY";
        public static string ODBIORCA_EMAIL_KONTAKTOWY = "ODBIORCA_EMAIL_KONTAKTOWY";
        public static string PLATNIK_NUMER = "PLATNIK_NUMER";
        public static string PLATNIK_TEL_KONTAKTOWY = "PLATNIK_TEL_KONTAKTOWY";
        /// <summary>
        /// PODPIS_NADAWCY shares its name with the DaneNadawcyFedEx.PodpisNadawcy property, which
        /// ListRecznyFedEx passes into each manually built list.
        /// </summary>
        public static string PODPIS_NADAWCY = "PODPIS_NADAWCY";
        public static string NUMER_KURIERA = "NUMER_KURIERA";
        public static string DATA_NADANIA = "DATA_NADANIA";
        public static string POBRANIE_KWOTA = "POBRANIE_KWOTA";
        public static string POBRANIE_NR_KONTA = "POBRANIE_NR_KONTA";
        public static string UBEZPIECZENIE_KWOTA = "UBEZPIECZENIE_KWOTA";
        public static string UBEZPIECZENIE_OPIS = "UBEZPIECZENIE_OPIS";
        public static string USLUGI_ADRES_PRYWATNY = "USLUGI_ADRES_PRYWATNY";
        public static string USLUGI_SIEC_HANDLOWA = "USLUGI_SIEC_HANDLOWA";
        public static string USLUGI_ZWROT_PALET = "USLUGI_ZWROT_PALET";
        public static string USLUGI_DOR_DO_RAK_WLASNYCH = "USLUGI_DOR_DO_RAK_WLASNYCH";
        public static string USLUGI_ILOSC_PALET_EP = "USLUGI_ILOSC_PALET_EP";
        /// <summary>
        /// POBRANIE_FORMA sits between the two USLUGI_ILOSC_PALET fields rather than next to
        /// POBRANIE_KWOTA and POBRANIE_NR_KONTA.
        /// </summary>
        public static string POBRANIE_FORMA = "POBRANIE_FORMA";
        public static string USLUGI_ILOSC_PALET_EU = "USLUGI_ILOSC_PALET_EU";
        public static string UWAGI = "UWAGI";
        public static string MPK = "MPK";
        public static string FORMA_PLATNOSCI = "FORMA_PLATNOSCI";
        public static string RODZAJ_PRZESYLKI = "RODZAJ_PRZESYLKI";
        public static string USLUGI_ZASTRZ_DOR_NA_GODZ = "USLUGI_ZASTRZ_DOR_NA_GODZ";
        public static string USLUGI_ZASTRZ_DOR_DO_GODZ = "USLUGI_ZASTRZ_DOR_DO_GODZ";
        public static string USLUGI_ZASTRZ_DOR_NA_DZIEN = "USLUGI_ZASTRZ_DOR_NA_DZIEN";
        public static string USLUGI_POTWIERDZENIE_DOR_EMAIL = "USLUGI_POTWIERDZENIE_DOR_EMAIL";
        public static string USLUGI_POTWIERDZENIE_NAD_EMAIL = "USLUGI_POTWIERDZENIE_NAD_EMAIL";
        public static string USLUGI_ZWROT_DOKUMENTOW = "USLUGI_ZWROT_DOKUMENTOW";
        public static string USLUGI_ZWROT_KOPI_LISTU = "USLUGI_ZWROT_KOPI_LISTU";
        /// <summary>
        /// The NADAWCA_ columns other than NADAWCA_NUMER are grouped here, from NADAWCA_IMIE to
        /// NADAWCA_TELEFON; they share names with the DaneNadawcyFedEx fields.
        /// </summary>
        public static string NADAWCA_IMIE = "NADAWCA_IMIE";
        public static string NADAWCA_NAZWISKO = "NADAWCA_NAZWISKO";
        public static string NADAWCA_NAZWA = "NADAWCA_NAZWA";
        public static string NADAWCA_EMAIL = "NADAWCA_EMAIL";
        public static string NADAWCA_TELEFON = "NADAWCA_TELEFON";
        public static string RODZAJ_PLATNIKA = "RODZAJ_PLATNIKA";
        public static string USLUGI_PAKIET_ZWROTNY = "USLUGI_PAKIET_ZWROTNY";
        public static string USLUGI_WNIESIENIE = "USLUGI_WNIESIENIE";
        public static string USLUGI_ZNIES_NAD = "USLUGI_ZNIES_NAD";
        public static string USLUGI_ZNIES_ODB = "USLUGI_ZNIES_ODB";
        public static string USLUGI_TELEFON = "USLUGI_TELEFON";
        public static string USLUGI_SMS = "USLUGI_SMS";
        public static string USLUGI_EMAIL = "USLUGI_EMAIL";
        public static string USLUGI_ZALADUNEK = "USLUGI_ZALADUNEK";
        public static string USLUGI_ROZLADUNEK = "USLUGI_ROZLADUNEK";
    }
}

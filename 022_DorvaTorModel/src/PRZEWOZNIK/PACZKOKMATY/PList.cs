/*
 * Gathers a fixed set of string keys in one class so other code can refer to them through fields
 * instead of repeating literals. Each field is initialised to text identical to its own name, so a
 * field and the string it holds can be read interchangeably.
 */
namespace DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY
{
    /// <summary>
    /// The class has no instance members, so every value is reached through the type, as in
    /// PList.ODB_EMAIL.
    /// </summary>
    public class PList
    {

        /// <summary>
        /// These are static fields rather than constants, so their values are resolved when the
        /// program runs and are shared by every user of the class in the process.
        /// </summary>
        public static string ID = "ID";
        public static string PMS = "PMS";
        public static string ID_PMS = "ID_PMS";
        public static string NUMER_PMS = "NUMER_PMS";
        public static string NAZWA_BAZY_PMS = "NAZWA_BAZY_PMS";
        public static string DATA_UTW_DOK_PMS = "DATA_UTW_DOK_PMS";
        public static string NUMER_LP = "NUMER_LP";
        public static string NUMER_ZEWNETRZNY = "NUMER_ZEWNETRZNY";
        public static string ID_KOMUNIKATU = "ID_KOMUNIKATU";
        public static string TYP_PACZKI = "TYP_PACZKI";
        public static string ODB_EMAIL = "ODB_EMAIL";
        public static string ODB_TEL = "ODB_TEL";
        public static string NAD_EMAIL = "NAD_EMAIL";
        public static string BOX_ODB = "BOX_ODB";
        public static string ADRES_PUNKTU_ODBIORU = "ADRES_PUNKTU_ODBIORU";
        public static string BOX_ODB_ALT = "BOX_ODB_ALT";
        public static string BOX_NAD = "BOX_NAD";
        /// <summary>
        /// The ODBIORCA_ group runs through ODBIORCA_EMAIL. The NADAWCA_ group further down has the
        /// same suffixes in a different order, except that NAZWA appears only here.
        /// </summary>
        public static string ODBIORCA_NAZWA = "ODBIORCA_NAZWA";
        public static string ODBIORCA_NAZWISKO = "ODBIORCA_NAZWISKO";
        public static string ODBIORCA_IMIE = "ODBIORCA_IMIE";
        public static string ODBIORCA_WOJ = "ODBIORCA_WOJ";
        public static string ODBIORCA_MIASTO = "ODBIORCA_MIASTO";
        public static string ODBIORCA_KOD_POCZTOWY = "ODBIORCA_KOD_POCZTOWY";
        public static string ODBIORCA_ULICA = "ODBIORCA_ULICA";
        public static string ODBIORCA_NR_DOM = "ODBIORCA_NR_DOM";
        public static string ODBIORCA_NR_LOKAL = "ODBIORCA_NR_LOKAL";
        public static string ODBIORCA_TELEFON = "ODBIORCA_TELEFON";
        public static string ODBIORCA_EMAIL = "ODBIORCA_EMAIL";
        public static string POBRANIE_KWOTA = "POBRANIE_KWOTA";
        public static string KWOTA_UBEZPIECZENIA = "KWOTA_UBEZPIECZENIA";
        public static string NADAWCA_NAZWISKO = "NADAWCA_NAZWISKO";
        public static string NADAWCA_IMIE = "NADAWCA_IMIE";
        public static string NADAWCA_EMAIL = "NADAWCA_EMAIL";
        public static string NADAWCA_TELEFON = "NADAWCA_TELEFON";
        public static string NADAWCA_KOD_POCZTOWY = "NADAWCA_KOD_POCZTOWY";
        public static string NADAWCA_MIASTO = "NADAWCA_MIASTO";
        public static string NADAWCA_ULICA = "NADAWCA_ULICA";
        public static string NADAWCA_WOJ = "NADAWCA_WOJ";
        public static string NADAWCA_NR_DOM = "NADAWCA_NR_DOM";
        public static string NADAWCA_NR_LOKAL = "NADAWCA_NR_LOKAL";
        public static string ID_ALLEGRO = "ID_ALLEGRO";
        public static string ID_PAYU = "ID_PAYU";
        public static string NAD_W_BOX = "NAD_W_BOX";
        public static string AUTOLABEL = "AUTOLABEL";
        public static string KOD_NADANIA = "KOD_NADANIA";
        public static string PLACOWKA_ODBIORU = "PLACOWKA_ODBIORU";


    }
}

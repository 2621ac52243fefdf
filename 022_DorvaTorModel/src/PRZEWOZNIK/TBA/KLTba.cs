/*
 * Column names for the carrier's waybill table. Each constant holds the text used to look up a
 * column, and nearly every value matches its constant's name exactly. The exceptions are ID and
 * PMS, whose values are in mixed case. The fields are static but not readonly, so an assignment
 * anywhere changes the name every reader sees.
 */
namespace DorvaTor.Model.PRZEWOZNIK.TBA
{
	public static class KLTba
	{
		/// <summary>
		/// The value matches KPPTba.ID, so the waybill table and the parcel table use the same key
		/// column name.
		/// </summary>
		public static string ID = "Id";
		public static string ID_PMS = "ID_PMS";
		/// <summary>
		/// The value is mixed case, while the related ID_PMS and NUMER_PMS are upper case. Any
		/// lookup that compares names case-sensitively must use this exact spelling.
		/// </summary>
		public static string PMS = "Pms";
		public static string NUMER_PMS = "NUMER_PMS";
		public static string NAZWA_BAZY = "NAZWA_BAZY";
		public static string METODA_EKSPORTU = "METODA_EKSPORTU";
		public static string NUMER_LP = "NUMER_LP";
		public static string NUMER_EXT = "NUMER_EXT";
		/// <summary>
		/// NADAWCA_NUMER stands apart from the other NADAWCA_ columns, which are grouped further
		/// down.
		/// </summary>
		public static string NADAWCA_NUMER = "NADAWCA_NUMER";
		/// <summary>
		/// The ODBIORCA_ columns form one contiguous block that ends at ODBIORCA_EMAIL_KONTAKTOWY.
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
		/// <summary>
		/// Two PLATNIK_ columns are listed here; RODZAJ_PLATNIKA appears separately further down.
		/// </summary>
		public static string PLATNIK_NUMER = "PLATNIK_NUMER";
		public static string PLATNIK_TEL_KONTAKTOWY = "PLATNIK_TEL_KONTAKTOWY";
		public static string PODPIS_NADAWCY = "PODPIS_NADAWCY";
		public static string NUMER_KURIERA = "NUMER_KURIERA";
		public static string DATA_NADANIA = "DATA_NADANIA";
		/// <summary>
		/// The POBRANIE_ columns are not contiguous: POBRANIE_FORMA follows the first USLUGI_
		/// entries.
		/// </summary>
		public static string POBRANIE_KWOTA = "POBRANIE_KWOTA";
		public static string POBRANIE_NR_KONTA = "POBRANIE_NR_KONTA";
		public static string UBEZPIECZENIE_KWOTA = "UBEZPIECZENIE_KWOTA";
		public static string UBEZPIECZENIE_OPIS = "UBEZPIECZENIE_OPIS";
		/// <summary>
		/// USLUGI_ columns appear in three separate runs: these two, the five starting with
		/// USLUGI_ZASTRZ_DOR_DO_GODZ, and the last three at the end.
		/// </summary>
		public static string USLUGI_ADRES_PRYWATNY = "USLUGI_ADRES_PRYWATNY";
		public static string USLUGI_SIEC_HANDLOWA = "USLUGI_SIEC_HANDLOWA";
		public static string POBRANIE_FORMA = "POBRANIE_FORMA";
		public static string UWAGI = "UWAGI";
		public static string MPK = "MPK";
		public static string FORMA_PLATNOSCI = "FORMA_PLATNOSCI";
		public static string RODZAJ_PRZESYLKI = "RODZAJ_PRZESYLKI";
		public static string USLUGI_ZASTRZ_DOR_DO_GODZ = "USLUGI_ZASTRZ_DOR_DO_GODZ";
		public static string USLUGI_ZASTRZ_DOR_NA_DZIEN = "USLUGI_ZASTRZ_DOR_NA_DZIEN";
		public static string USLUGI_POTWIERDZENIE_DOR_EMAIL = "USLUGI_POTWIERDZENIE_DOR_EMAIL";
		public static string USLUGI_POTWIERDZENIE_NAD_EMAIL = "USLUGI_POTWIERDZENIE_NAD_EMAIL";
		public static string USLUGI_ZWROT_DOKUMENTOW = "USLUGI_ZWROT_DOKUMENTOW";
		/// <summary>
		/// This is the rest of the NADAWCA_ group; NADAWCA_NUMER is listed earlier.
		/// </summary>
		public static string NADAWCA_IMIE = "NADAWCA_IMIE";
		public static string NADAWCA_NAZWISKO = "NADAWCA_NAZWISKO";
		public static string NADAWCA_NAZWA = "NADAWCA_NAZWA";
		public static string NADAWCA_EMAIL = "NADAWCA_EMAIL";
		public static string NADAWCA_TELEFON = "NADAWCA_TELEFON";
		public static string RODZAJ_PLATNIKA = "RODZAJ_PLATNIKA";
		public static string USLUGI_POTW_DOR_SMS = "USLUGI_POTW_DOR_SMS";
		public static string USLUGI_SERWIS_SMS = "USLUGI_SERWIS_SMS";
		public static string USLUGI_PALETA_ND = "USLUGI_PALETA_ND";
	}
}

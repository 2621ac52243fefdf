/*
 * Gathers column-name strings for parcel records in one static class. Each field is initialised
 * with nameof of itself, so its value is exactly its own name. Most names repeat columns of the
 * RUCH_PWR_LIST insert built by ListPWRAllegro. The four PMS names have no column there, and that
 * insert's four ALLEGRO_ columns have no field here.
 */
namespace DorvaTor.Model.PRZEWOZNIK.RUCH
{
    /// <summary>
    /// The fields are static but neither const nor readonly, so any code in the assembly can
    /// reassign one; nameof only supplies the starting value.
    /// </summary>
    internal static class KLPWR
    {
        /// <summary>
        /// Because the value comes from nameof, renaming a field also changes the string it holds;
        /// for example, renaming ID to KEY makes its value "KEY".
        /// </summary>
        internal static string ID = nameof(ID);
        internal static string PMS = nameof(PMS);
        internal static string ID_PMS = nameof(ID_PMS);
        internal static string NUMER_PMS = nameof(NUMER_PMS);
        internal static string NAZWA_BAZY_PMS = nameof(NAZWA_BAZY_PMS);
        internal static string NUMER_LP = nameof(NUMER_LP);
        internal static string NUMER_ZEWNETRZNY = nameof(NUMER_ZEWNETRZNY);
        internal static string TYP_PACZKI = nameof(TYP_PACZKI);

        internal static string POPER_ODB = nameof( POPER_ODB );
        internal static string POPER_ODB_ALT = nameof( POPER_ODB_ALT );

        /// <summary>
        /// The ten ODBIORCA_ names follow the order of the Odbiorca values written by
        /// ListPWRAllegro, from NAZWA to EMAIL.
        /// </summary>
        internal static string ODBIORCA_NAZWA = nameof( ODBIORCA_NAZWA ); 
        internal static string ODBIORCA_NAZWISKO = nameof( ODBIORCA_NAZWISKO );
        internal static string ODBIORCA_IMIE = nameof( ODBIORCA_IMIE );
        internal static string ODBIORCA_MIASTO = nameof( ODBIORCA_MIASTO );
        internal static string ODBIORCA_KOD_POCZTOWY = nameof( ODBIORCA_KOD_POCZTOWY );
        internal static string ODBIORCA_ULICA = nameof( ODBIORCA_ULICA );
        internal static string ODBIORCA_NR_DOM = nameof( ODBIORCA_NR_DOM );
        internal static string ODBIORCA_NR_LOKAL = nameof( ODBIORCA_NR_LOKAL );
        internal static string ODBIORCA_TELEFON = nameof( ODBIORCA_TELEFON );
        internal static string ODBIORCA_EMAIL = nameof( ODBIORCA_EMAIL );

        internal static string POBRANIE_KWOTA = nameof( POBRANIE_KWOTA );
        internal static string POBRANIE_TYTUL = nameof( POBRANIE_TYTUL );
        internal static string WARTOSC = nameof( WARTOSC );
        internal static string CZY_UBEZPIECZENIE = nameof( CZY_UBEZPIECZENIE ); 

        /// <summary>
        /// The NADAWCA_ group is ordered differently from ODBIORCA_: EMAIL and TELEFON come before
        /// the address parts, matching the insert.
        /// </summary>
        internal static string NADAWCA_NAZWA = nameof( NADAWCA_NAZWA );
        internal static string NADAWCA_NAZWISKO = nameof( NADAWCA_NAZWISKO );
        internal static string NADAWCA_IMIE = nameof( NADAWCA_IMIE );
        internal static string NADAWCA_EMAIL = nameof( NADAWCA_EMAIL );
        internal static string NADAWCA_TELEFON = nameof( NADAWCA_TELEFON );
        internal static string NADAWCA_KOD_POCZTOWY = nameof( NADAWCA_KOD_POCZTOWY );
        internal static string NADAWCA_MIASTO = nameof( NADAWCA_MIASTO );
        internal static string NADAWCA_ULICA = nameof( NADAWCA_ULICA );
        internal static string NADAWCA_NR_DOM = nameof( NADAWCA_NR_DOM );
        internal static string NADAWCA_NR_LOKAL = nameof( NADAWCA_NR_LOKAL );

        internal static string CZY_LP_ZWROTNY = nameof( CZY_LP_ZWROTNY ); 
        internal static string POPER_ZWROT = nameof( POPER_ZWROT );
        internal static string CZY_MOZE_ZWROCIC = nameof( CZY_MOZE_ZWROCIC );
        internal static string ZWROT_ILOSC_P = nameof( ZWROT_ILOSC_P );
        internal static string ZWROT_RODZ_ADR = nameof( ZWROT_RODZ_ADR );

        /// <summary>
        /// The ZWROT_ names repeat the NADAWCA_ order and are filled from AdresZwrotu in the
        /// insert.
        /// </summary>
        internal static string ZWROT_NAZWA = nameof( ZWROT_NAZWA );
        internal static string ZWROT_NAZWISKO = nameof( ZWROT_NAZWISKO );
        internal static string ZWROT_IMIE = nameof( ZWROT_IMIE );
        internal static string ZWROT_EMAIL = nameof( ZWROT_EMAIL );
        internal static string ZWROT_TELEFON = nameof( ZWROT_TELEFON );
        internal static string ZWROT_KOD_POCZTOWY = nameof( ZWROT_KOD_POCZTOWY );
        internal static string ZWROT_MIASTO = nameof( ZWROT_MIASTO );
        internal static string ZWROT_ULICA = nameof( ZWROT_ULICA );
        internal static string ZWROT_NR_DOM = nameof( ZWROT_NR_DOM );
        internal static string ZWROT_NR_LOKAL = nameof( ZWROT_NR_LOKAL );

        /// <summary>
        /// The RES_ names take KodPoperZwrocony, Cena, KodPSD and CzyOplacona, in that order.
        /// </summary>
        internal static string RES_POPER = nameof( RES_POPER );
        internal static string RES_CENA = nameof( RES_CENA );
        internal static string RES_KOD_PSD = nameof( RES_KOD_PSD );
        internal static string RES_OPLACONA = nameof( RES_OPLACONA );

    }
}

namespace DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS
{
    /// <summary>
    /// Informuje o tm czy pobranie numeru dla listu zakończyło się powodzeniem 
    /// </summary>
    public enum StatusPrzydzieleniaNumeruListu
    {
        /// <summary>
        /// Status domyślny ustawiany w wypadku pojawienia sie awari systemu.
        /// </summary>
        Nieznany = 0,
        //przygotowanie list zakończone powodzenia
        Nadany = 1,
        //przygotowanie listu zakończone błędem
        NieNadany = 2
    }
}

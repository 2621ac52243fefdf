namespace DorvaTor.Model.BIBLIOTEKA.ENUMS
{
    /// <summary>
    /// Values are explicit, and TylkoBaza (0) is what an unset field reads as. Only BazaIArchiwum
    /// keeps content in two places.
    /// </summary>
    public enum SposobPrzechowaniaPlikow
    {
        /// <summary>
        /// Pliki są przechowywane wyłącznie w bazie danych
        /// </summary>
        TylkoBaza = 0,
        /// <summary>
        /// Pliki są przechowywane wyłącznie w archiwum
        /// </summary>
        TylkoArchiwum = 1,
        /// <summary>
        /// Pliki są przechowywane w bazie danych, a nastepnie kopiowane do archiwum.
        /// </summary>
        BazaIArchiwum = 2,
        /// <summary>
        /// Pliki nie są przechowywane, jest dostępny wyłącznie odnośnik do pliku co jego tekstualny opis.
        /// </summary>
        BezPrzechowania = 3
    }
}

namespace AKTUALIZACJE.ENUMS
{
    /// <summary>
    /// Rodzaj zmiany opisanej w pliku aktualizacji.
    /// </summary>
    public enum TypZmiany
    {
        Nowosc,
        Modyfikacja
    }
}

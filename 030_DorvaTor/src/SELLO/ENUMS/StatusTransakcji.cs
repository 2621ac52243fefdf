namespace DorvaTor.SELLO.ENUMS
{
    /// <summary>
    /// Status of a Sello transaction as the model keeps it; no query reads it from Sello, so a
    /// transaction keeps the default.
    /// </summary>
    public enum StatusTransakcji
    {
        Brak = 0,
    }
}

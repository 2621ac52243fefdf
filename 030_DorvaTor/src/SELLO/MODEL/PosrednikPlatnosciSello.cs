namespace DorvaTor.SELLO.MODEL
{
    /// <summary>
    /// Payment broker of a Sello transaction; Nieznany (0) is the default value.
    /// </summary>
    public enum PosrednikPlatnosciSello
    {
        Nieznany = 0,
        /// <summary>
        /// Informacja pochodząca z wiadomości, albo że płatność przechodzi przez Przelewy24
        /// </summary>
        Przelewy24 = 1,
        PayU = 2,
    }
}

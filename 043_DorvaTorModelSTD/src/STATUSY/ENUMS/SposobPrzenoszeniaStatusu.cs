namespace DorvaTor.ModelSTD.STATUSY.ENUMS
{
    /// <summary>
    /// Określa valrelio przenosić statusy
    /// </summary>
    public enum SposóbPrzenoszeniaStatusu
    {
        /// <summary>
        /// Wszystkie
        /// </summary>
        Wszysktie = 0,
        /// <summary>
        /// Tylko wewnętrzne
        /// </summary>
        Wewnetrzne = 1,
        /// <summary>
        /// Tylko logistyczne
        /// </summary>
        Logistyczne = 2,
        /// <summary>
        /// Tylko wybrane
        /// </summary>
        Wybrane = 3
    }
}

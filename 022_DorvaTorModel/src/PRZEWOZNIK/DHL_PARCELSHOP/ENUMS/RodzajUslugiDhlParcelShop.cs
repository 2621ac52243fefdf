namespace DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP.ENUMS
{
    /// <summary>
    /// DHL ParcelShop pickup mode.
    /// </summary>
    public enum RodzajUslugiDhlParcelShop
    {
        /// <summary>
        /// Stałe odbiory.
        /// </summary>
        StaleOdbiory,

        /// <summary>
        /// Zamówienie kuriera.
        /// </summary>
        ZamowienieKuriera
    }
}

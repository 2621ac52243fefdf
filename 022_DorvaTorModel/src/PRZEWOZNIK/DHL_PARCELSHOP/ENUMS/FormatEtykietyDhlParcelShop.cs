namespace DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP.ENUMS
{
    /// <summary>
    /// DHL ParcelShop label format; the names are kept as they stand.
    /// </summary>
    public enum FormatEtykietyDhlParcelShop
    {
        /// <summary>
        /// Format A4 (bez wskazania paczkomatu).
        /// </summary>
        BLP,

        /// <summary>
        /// Format 104x105mm z kodem kreskowym QR wskazującym paczkomat docelowy.
        /// </summary>
        ZBLP
    }
}

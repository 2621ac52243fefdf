namespace DorvaTor.SELLO.ENUMS
{
    /// <summary>
    /// State of the sending number's synchronisation of a Sello parcel (pc_SendingNumberSyncState);
    /// SelloService sets 2 when it writes a number into the parcel.
    /// </summary>
    public enum StatusSynchronizacjiNumeruSello
    {
        /// <summary>
        /// The column holds NULL.
        /// </summary>
        DOMYSLNA_WARTOSC_NULL = -1,
        BRAK = 0,
        DO_SYNCHRONIZACJI = 2,
    }
}

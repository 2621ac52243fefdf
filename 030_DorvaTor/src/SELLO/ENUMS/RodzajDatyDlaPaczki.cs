namespace DorvaTor.SELLO.ENUMS
{
    /// <summary>
    /// Which date of a Sello parcel the date filter of the parcel list applies to.
    /// </summary>
    public enum RodzajDatyDlaPaczki
    {
        Utworzenia,
        Modyfikacji,
        Wyslania,
    }
}

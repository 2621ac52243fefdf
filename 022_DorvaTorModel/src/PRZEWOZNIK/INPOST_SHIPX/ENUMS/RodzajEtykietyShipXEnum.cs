namespace DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS
{
    /// <summary>
    /// Pdf starts at 1 so that zero is no valid kind, and Zpl follows as 2.
    /// </summary>
    public enum RodzajEtykietyShipXEnum
    {
        Pdf = 1,
        Zpl
    }
}

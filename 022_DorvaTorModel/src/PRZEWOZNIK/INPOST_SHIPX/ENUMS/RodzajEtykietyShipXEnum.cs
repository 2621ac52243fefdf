namespace DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS
{
    /// <summary>
    /// Pdf starts at 1 so that zero is no valid kind, and Zpl follows as 2.
    /// </summary>
    public enum RodzajEtykietyShipXEnum
    {
        Pdf = 1,
        Zpl,
        /// <summary>
        /// PDF label A6, portrait; the name is sent to ShipX as it is.
        /// </summary>
        A6P,
        /// <summary>
        /// PDF label on an A4 page; the name is sent to ShipX as it is.
        /// </summary>
        A4
    }
}

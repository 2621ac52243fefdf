namespace DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS
{
    /// <summary>
    /// Rodzaje etykiet używanych w systemie
    /// </summary>
    public enum RodzajPlikuEtykiety
    {
        /// <summary>
        /// Values are fixed explicitly, so stored numbers keep their meaning if members are
        /// reordered.
        /// </summary>
        Pdf = 0,
        Gif = 1,
        Png = 2,
        Zpl = 3,
        // Label sent as HTML (Patron Service)
        Html = 4
    }
}

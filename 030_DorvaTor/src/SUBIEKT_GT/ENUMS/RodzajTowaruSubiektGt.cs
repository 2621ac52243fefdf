namespace DorvaTor.SUBIEKT_GT.ENUMS
{
    /// <summary>
    /// Kind of Subiekt GT item; the values are not contiguous.
    /// </summary>
    public enum RodzajTowaruSubiektGt
    {
        Towar = 1,
        Usluga = 2,
        Opakowanie = 4,
        Komplet = 8,
        UslugaJednorazowa = 200,
    }
}

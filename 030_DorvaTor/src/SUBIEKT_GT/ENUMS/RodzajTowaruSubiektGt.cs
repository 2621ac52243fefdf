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
        // The reminder-procedure fee and its margin-scheme variant (the goods converter stores the
        // first as the second); their codes are not in the shipped files and follow UslugaJednorazowa.
        OpłataPostepowaniaUpominawczego = 201,
        OpłataPostepowaniaUpominawczego_MARZA = 202,
    }
}

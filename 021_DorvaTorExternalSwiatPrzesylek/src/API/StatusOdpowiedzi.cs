namespace DorvaTor.External.SwiatPrzesylek.API
{
    /// <summary>
    /// The values of a reply's result field.
    /// </summary>
    public enum StatusOdpowiedzi
    {
        OK,
        FAIL
    }
}

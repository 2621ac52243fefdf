namespace DorvaTor.SELLO.DO_LISTU_COMMON
{
    /// <summary>
    /// A Sello parcel whose goods weight WagaSelloService can read.
    /// </summary>
    public interface ISelloWagaZDokumentu
    {
        decimal WagaTowaru { get; }
    }
}

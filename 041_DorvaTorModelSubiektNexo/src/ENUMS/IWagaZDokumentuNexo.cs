namespace DorvaTor.Model.SubiektNexo.ENUMS
{
    /// <summary>
    ///     Dokumenty implementujące ten interfejs udostępniają bezpośrednio masę całkowitą dokumentu
    /// </summary>
    public interface IWagaZDokumentuNexo
    {
        /// <summary>
        /// Read-only: the document supplies this value itself.
        /// </summary>
        decimal MasaCalkowita { get; }
    }
}

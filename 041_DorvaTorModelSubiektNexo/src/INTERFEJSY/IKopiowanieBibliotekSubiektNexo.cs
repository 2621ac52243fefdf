namespace DorvaTor.Model.SubiektNexo.INTERFEJSY
{
    /// <summary>
    /// Only the source path is passed; the implementation chooses the target folder.
    /// </summary>
    public interface IKopiowanieBibliotekSubiektNexo
    {
        /// <summary>
        /// Kopiuje zawartość katalogu zródłowego do katalogu zapisu programu subiekt nexo.
        /// </summary>
        void Kopiuj(string sciezkaZrodlowa);
    }
}

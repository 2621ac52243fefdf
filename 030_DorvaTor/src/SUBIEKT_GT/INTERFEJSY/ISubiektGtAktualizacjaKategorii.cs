namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    /// <summary>
    /// Sets the category of one document.
    /// </summary>
    public interface ISubiektGtAktualizacjaKategorii
    {
        /// <summary>
        /// Aktualizuje kategorię dokumentu.
        /// </summary>
        /// <param name="idDokumentu"> id dokumentu</param>
        /// <param name="idKategorii"> docelowe id kategorii</param>
        bool AktualizujKategorie(long idDokumentu, int idKategorii);
    }
}

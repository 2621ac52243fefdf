using DorvaTor.WFMAG.ENUMS;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    /// <summary>
    /// Prints documents or saves them to a file.
    /// </summary>
    public interface ISferaGtWydrukDokumentu
    {
        void UruchomWydrukDokumentuWNowejInstancji(long idDokumentu, bool czyPokazacOkno);
        void UruchomWydrukDokumentuWNowejInstancji(long IdDokumentu, int idMagazynu, bool czyPokazacOkno);
        /// <summary>
        /// Zapis do PDF odbywa się znaczącej w czasie
        /// </summary>
        bool UruchomWydrukDokumentuDoPliku(long idDokumentu, string numerDokumentu, string sciezkaPliku);
    }
}

/*
 * Declares setting a document's flag by name with a comment, returning success.
 */
namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    public interface ISferaGtZmianaFlagi
    {
        bool ZmienFlage(long idDokumentu, int idMagazynu, string nowaFlaga, string komentarz);
    }
}

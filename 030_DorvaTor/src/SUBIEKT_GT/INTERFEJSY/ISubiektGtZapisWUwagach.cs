/*
 * Declares writing an entry into a document's remarks, returning success.
 */
namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    public interface ISubiektGtZapisWUwagach
    {
        bool ZapiszWartoscWUwagac(string wpis, long idDokumentu);
    }
}

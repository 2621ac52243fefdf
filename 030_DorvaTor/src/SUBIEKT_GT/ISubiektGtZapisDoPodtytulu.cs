/*
 * Declares writing a value into a document's subtitle, with a flag that marks it as an addition.
 */
namespace DorvaTor.SUBIEKT_GT
{
    public interface ISubiektGtZapisDoPodtytulu
    {
        bool ZapiszWPodtytule(long idDokumentu, bool czyDodanie, string wartosc);
    }
}

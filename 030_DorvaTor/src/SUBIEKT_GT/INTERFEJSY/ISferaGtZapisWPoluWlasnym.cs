/*
 * Declares writing text into one custom field of a document identified together with its
 * warehouse.
 */
using DorvaTor.SUBIEKT_GT.ENUMS;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    public interface ISferaGtZapisWPoluWlasnym
    {
        bool ZapisTekstWPoluWlasnym(long idDokumentu, int idMagazynu, string tekstDoZapisania, PoleWlasneSubiektGT pole);
    }
}

/*
 * Declares writing an entry into a document's remarks, where the document is given by a double id
 * and its number.
 */
using DorvaTor.Model.SubiektNexo.POLA;

namespace DorvaTor.SUBIEKT_NEXO
{
    public interface IZapisNrLpWUwagach
    {
        bool ZapiszNrLpWUwagach(double idDokumentu, string numerDokumentu, string wpis);
    }
}

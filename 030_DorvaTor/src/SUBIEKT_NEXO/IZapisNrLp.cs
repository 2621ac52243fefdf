/*
 * Declares saving a numerListu value for a document given by a double id and its number.
 */
using DorvaTor.Model.SubiektNexo.POLA;

namespace DorvaTor.SUBIEKT_NEXO
{
    public interface IZapisNrLp
    {
        bool ZapiszNrLp(double idDokumentu, string numerDokumentu, string numerListu);
    }
}

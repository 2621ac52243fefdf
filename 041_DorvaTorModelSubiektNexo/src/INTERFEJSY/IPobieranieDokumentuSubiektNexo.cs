/*
 * Loads a document's data by its integer identifier.
 */
namespace DorvaTor.Model.SubiektNexo.INTERFEJSY
{
    using DOKUMENTY;

    public interface IPobieranieDokumentuSubiektNexo
    {
        DaneDokumentuNexo PobierzDaneDokumentu(int idDokumentu);
    }
}

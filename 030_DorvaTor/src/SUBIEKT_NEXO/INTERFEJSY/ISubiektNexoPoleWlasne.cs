/*
 * Declares reading a custom field's content as text for a document id.
 */
using DorvaTor.Model.SubiektNexo.POLA;

namespace DorvaTor.SUBIEKT_NEXO.INTERFEJSY
{
    public interface ISubiektNexoPoleWlasne
    {
        string PobierzZawartoscPola(PoleWlasneSubiektNexo pole, long idDokumentu);
    }
}

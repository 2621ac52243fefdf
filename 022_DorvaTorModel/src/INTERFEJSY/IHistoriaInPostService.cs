/*
 * Loads the ListInPost for an integer list id.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;

namespace DorvaTor.Model.INTERFEJSY
{
    public interface IHistoriaInPostService
    {
        ListInPost GetListInPost(int idListu);
    }
}

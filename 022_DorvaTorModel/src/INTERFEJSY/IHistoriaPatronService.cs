/*
 * Loads the ListPatron for an integer list id.
 */
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE;

namespace DorvaTor.Model.INTERFEJSY
{
    public interface IHistoriaPatronService
    {
        ListPatron GetListPatron(int idListu);
    }
}

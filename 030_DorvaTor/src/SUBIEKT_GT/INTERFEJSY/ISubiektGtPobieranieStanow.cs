using DorvaTor.SUBIEKT_GT.MODEL.TOWAR;
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    /// <summary>
    /// Reads stock levels for a set of items in one warehouse.
    /// </summary>
    public interface ISubiektGtPobieranieStanow
    {
        /// <summary>
        /// Pobiera stany magazynowe dla danego magazynu dla tych konkretnych towarów.
        /// </summary>
        /// <param name="idTowarow"> Jako parametr wejściowy należy podać identyfikatory towarów (Id tw__Towar) dla których pobrać stan magazynowy.</param>
        /// <param name="idMagazynu">Id tw_IdMagazyn z dowolnego dokumentu konkretnego magazynu.</param>
        List<StanTowaruSubiektGt> PobierzStanyMagazynowe(List<int> idTowarow, int idMagazynu);
    }
}

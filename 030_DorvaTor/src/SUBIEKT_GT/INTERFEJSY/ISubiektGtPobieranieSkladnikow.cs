using DorvaTor.SUBIEKT_GT.MODEL.TOWAR;
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    /// <summary>
    /// Reads the parts of kit items.
    /// </summary>
    public interface ISubiektGtPobieranieSkladnikow
    {
        /// <summary>
        /// Pobiera składniki dla tych konkretnych kompletów.
        /// </summary>
        /// <param name="idKompletow"> Jako parametr wejściowy należy podać identyfikatory towarów (Id tw__Towar) dla których pobrać informację o składnikach.</param>
        List<SkladnikKommpletuSubiektGt> PobierzSkladnikiKompletu(List<int> idKompletow);
    }
}

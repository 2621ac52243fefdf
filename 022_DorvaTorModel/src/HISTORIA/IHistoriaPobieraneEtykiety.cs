using System.Collections.Generic;

namespace DorvaTor.Model.HISTORIA
{
    /// <summary>
    /// Single and batch lookups return the same ZapisanaEtykieta list type.
    /// </summary>
    public interface IHistoriaPobieraneEtykiety
    {
        /// <summary>
        /// Metoda do pobrania etykiety dla listu
        /// </summary>
        /// <param name="idListu">Id listu przewozowego</param>
        /// <returns>Liste etykiet</returns>
        List<ZapisanaEtykieta> PobierzEtykietyDlaListu(int idListu);
        /// <summary>
        /// Metoda do pobrania etykiety dla listu
        /// </summary>
        /// <param name="idListow">Id listow przewozowych</param>
        /// <returns>Liste etykiet</returns>
        List<ZapisanaEtykieta> PobierzEtykietyDlaListow(List<int> idListow);
    }
}

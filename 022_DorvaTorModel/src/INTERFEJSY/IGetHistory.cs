/*
 * Builds a RekordHistorii when given an IHistoriaSlownikKrajow country dictionary.
 */
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.Model.INTERFEJSY
{
    public interface IGetHistory
    {
        ModelSTD.HISTORIA.RekordHistorii GetRekordHistorii(IHistoriaSlownikKrajow sloKraje);
    }
}

/*
 * Builds a RekordHistorii, using the passed IHistoriaSlownikKrajow for country lookups.
 */
using DorvaTor.ModelSTD.HISTORIA;

namespace DorvaTor.ModelSTD.INTERFEJSY
{
    public interface IGetHistory
    {
        RekordHistorii GetRekordHistorii(IHistoriaSlownikKrajow sloKraje);
    }
}

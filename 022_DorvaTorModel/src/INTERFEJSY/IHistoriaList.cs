/*
 * Has the same DodajList signature as IHistoriaDodajList, so one public method can implement both.
 */
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.Model.INTERFEJSY
{
    public interface IHistoriaList
    {
        int DodajList(IZapytanieHistorii nowyList);
    }
}

/*
 * Adds a list record from an IZapytanieHistorii and returns an int; IHistoriaList declares the
 * same signature.
 */
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.Model.INTERFEJSY
{
    public interface IHistoriaDodajList
    {
        int DodajList(IZapytanieHistorii nowyList);
    }
}

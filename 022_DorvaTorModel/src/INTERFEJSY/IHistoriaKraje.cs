/*
 * Adds a Kraj and returns an int, or updates one and returns a bool.
 */
using DorvaTor.ModelSTD.SLOWNIKI;

namespace DorvaTor.Model.INTERFEJSY
{
    public interface IHistoriaKraje
    {
        int DodajKraj(Kraj nowyKraj);
        bool AktualizujKraj(Kraj edytowany);
    }
}

/*
 * Contract that picks one IKontoDostepowe from an IKontaDostepowe collection, given a string key.
 */
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.Model.Etykietator.KONTA
{
    public interface IWyborKonta
    {
        IKontoDostepowe Wybierz(IKontaDostepowe konta, string wybraneGuidPrzewoznika);
    }
}

/*
 * Edits one Ustawienie, reporting the outcome as a bool.
 */
namespace DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY
{
    public interface IEdytorUstawien
    {
        bool Edytuj(Ustawienie ustawienie);
    }
}

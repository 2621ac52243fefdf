/*
 * Carrier working mode; Wirtualne is 0, so it is the default for an unset value.
 */
namespace DorvaTor.ModelSTD.WYDANIA.USTAWIENIA
{
    public enum RodzajPracyZNosnikami
    {
        Wirtualne = 0,
        Rzeczywiste = 1,
    }
}

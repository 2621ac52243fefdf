/*
 * DHL return service with explicit values. Brak = 0 is therefore this enum's default.
 */
using DorvaTor.ModelSTD.COMON;

namespace DorvaTor.Model.PRZEWOZNIK.DHL
{
    public enum TypUslugiZwrotuDhl
    {
        Brak = 0,
        Krajowa = 1,
        Connect = 2
    }
}

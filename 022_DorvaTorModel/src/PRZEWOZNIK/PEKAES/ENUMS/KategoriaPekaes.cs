/*
 * Values 1 to 3 through implicit increments; the default 0 is unnamed.
 */
namespace DorvaTor.Model.PRZEWOZNIK.PEKAES.ENUMS
{
    public enum KategoriaPekaes
    {
        Paczkowa = 1,
        Paletowa,
        Czesciowkowa
    }
}

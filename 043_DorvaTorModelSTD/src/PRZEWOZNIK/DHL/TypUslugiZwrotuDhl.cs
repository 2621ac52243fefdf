/*
 * Return service choices numbered 0 to 2; Brak, at 0, is the default.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.DHL
{
    public enum TypUslugiZwrotuDhl
    {
        Brak,
        Krajowa,
        Connect
    }
}

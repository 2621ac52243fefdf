/*
 * A single member with value 0, which is also the default.
 */
namespace DorvaTor.Model.PRZEWOZNIK.OMNISELL.ENUMS
{
    public enum TypPaczkiOmnisell
    {
        Paczka = 0
    }
}

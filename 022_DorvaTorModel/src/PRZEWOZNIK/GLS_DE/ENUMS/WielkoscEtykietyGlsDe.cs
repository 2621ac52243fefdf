/*
 * Label page size, A6 through A4; A6 is 0, the default.
 */
namespace DorvaTor.Model.PRZEWOZNIK.GLS_DE.ENUMS
{
    public enum WielkoscEtykietyGlsDe
    {
        A6,
        A5,
        A4
    }
}

/*
 * Label formats; LP is 0, the default, then BLP is 1 and LBLP is 2.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.DHL.ENUMS
{
    public enum FormatEtykietyDhl
    {
        LP = 0,
        BLP,
        LBLP
    }
}

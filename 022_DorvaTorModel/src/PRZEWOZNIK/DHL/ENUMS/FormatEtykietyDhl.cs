/*
 * DHL label formats LP, BLP and LBLP, implicitly numbered 0 to 2.
 */
using DorvaTor.ModelSTD.COMON;

namespace DorvaTor.Model.PRZEWOZNIK.DHL.ENUMS
{
    public enum FormatEtykietyDhl
    {
        LP, BLP, LBLP
    }
}

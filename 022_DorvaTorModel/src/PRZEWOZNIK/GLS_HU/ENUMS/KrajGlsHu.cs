/*
 * Country choice, also used to filter history; Wegry is 0, the default.
 */
namespace DorvaTor.Model.PRZEWOZNIK.GLS_HU.ENUMS
{
    public enum KrajGlsHu
    {
        Wegry,
        Slowacja,
        Rumunia
    }
}

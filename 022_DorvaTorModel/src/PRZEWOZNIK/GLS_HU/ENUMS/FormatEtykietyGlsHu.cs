/*
 * Label print layouts; A4_2x2 is 0 and so the default.
 */
namespace DorvaTor.Model.PRZEWOZNIK.GLS_HU.ENUMS
{
    public enum FormatEtykietyGlsHu
    {
        A4_2x2,
        A4_4x1,
        Connect,
        Thermo
    }
}

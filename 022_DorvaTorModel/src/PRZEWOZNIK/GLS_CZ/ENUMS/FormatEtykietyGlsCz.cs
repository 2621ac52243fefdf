/*
 * Label sizes for this variant; A6 is 0 and so the default.
 */
namespace DorvaTor.Model.PRZEWOZNIK.GLS_CZ.ENUMS
{
    public enum FormatEtykietyGlsCz
    {
        A6,
        A6_PP,
        T_85x85
    }
}

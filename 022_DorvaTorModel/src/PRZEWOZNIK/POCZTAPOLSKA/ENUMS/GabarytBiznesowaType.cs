/*
 * Sizes XS to XXL, then GABARYT_A, valued 0 to 6; XS is the default.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS
{
    public enum GabarytBiznesowaType
    {
        XS,
        S,
        M,
        L,
        XL,
        XXL,
        GABARYT_A
    }
}

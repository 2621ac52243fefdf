/*
 * Sizes S to XXL, valued 0 to 4; S is the default.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS
{
    public enum FormatValrovia2021Type
    {
        S,
        M,
        L,
        XL,
        XXL
    }
}

/*
 * Volume unit, cubic feet = 1 or cubic metres = 2; no zero member.
 */
namespace DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS
{
    public enum ObjetoscJmDsv
    {
        FT3 = 1,
        M3 = 2
    }
}

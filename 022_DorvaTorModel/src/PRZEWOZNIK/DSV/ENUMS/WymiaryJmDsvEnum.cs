/*
 * Dimension unit, centimetres = 1 or inches = 2; no zero member.
 */
namespace DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS
{
    public enum WymiaryJmDsvEnum
    {
        CM = 1,
        IN = 2,
    }
}

/*
 * Stacking states with fixed numeric values 0, 1 and 2.
 */
namespace DorvaTor.External.Dsv.MODEL
{
    public enum StackableEnum
    {
        NO = 0,
        STACKABLE = 1,
        STACKED = 2,
    }
}

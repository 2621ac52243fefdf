/*
 * Picks a date comparison: from a date onward (0) or equal to it (1).
 */
namespace DorvaTor.SUBIEKT_GT.ENUMS
{
    public enum DateFilterSign
    {
        Od = 0,
        Rowny = 1,
    }
}

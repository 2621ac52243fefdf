/*
 * Two comparison modes, equality and containment, with explicit numbers.
 */
namespace DorvaTor.Model.SubiektNexo.ATRYBUTY
{
    public enum RodzajPorownaniaAtrybutuSubiektNexo
    {
        RownaSie = 0,

        Zawiera = 1
    }
}

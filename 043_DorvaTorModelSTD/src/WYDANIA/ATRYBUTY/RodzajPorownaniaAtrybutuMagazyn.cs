/*
 * Two comparison modes, equality and containment; RownaSie is 0, the default.
 */
namespace DorvaTor.ModelSTD.WYDANIA.ATRYBUTY
{
    public enum RodzajPorownaniaAtrybutuMagazyn
    {
        RownaSie,
        Zawiera,
    }
}

/*
 * Enumerates five insurance category codes, with STD as underlying value zero.
 */
namespace DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS
{
    public enum KategoriaUbezpieczeniaDsv
    {
        STD,
        MTR,
        HHD,
        FRA,
        UUG
    }
}

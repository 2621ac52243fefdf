/*
 * Weight unit, kilograms = 1 or pounds = 2; no zero member.
 */
namespace DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS
{
    public enum WagaJmDsv
    {
        KG = 1,
        LB = 2
    }
}

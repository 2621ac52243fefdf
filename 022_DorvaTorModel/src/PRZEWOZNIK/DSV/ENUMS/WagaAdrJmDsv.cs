/*
 * Dangerous-goods quantity unit, kilograms = 1 or litres = 2.
 */
namespace DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS
{
    public enum WagaAdrJmDsv
    {
        KG = 1,
        LTR = 2,
    }
}

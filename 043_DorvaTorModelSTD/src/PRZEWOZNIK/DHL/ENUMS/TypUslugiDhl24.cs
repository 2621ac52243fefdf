/*
 * Service types with explicit values 0 to 7; Krajowa, at 0, is the default.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.DHL.ENUMS
{
    public enum TypUslugiDhl24
    {
        Krajowa = 0,
        Domestic09 = 1,
        Connect = 2,
        Domestic12 = 3,
        International = 4,
        ConnectPlus = 5,
        ConnectPlusPallet = 6,
        Premium = 7
    }
}

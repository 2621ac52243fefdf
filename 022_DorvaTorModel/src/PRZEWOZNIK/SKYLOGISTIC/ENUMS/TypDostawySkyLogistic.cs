/*
 * Delivery kinds, to an address or to a branch; NaAdres is zero.
 */
namespace DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC.ENUMS
{
    public enum TypDostawySkyLogistic
    {
        NaAdres,
        DoOddzialu
    }
}

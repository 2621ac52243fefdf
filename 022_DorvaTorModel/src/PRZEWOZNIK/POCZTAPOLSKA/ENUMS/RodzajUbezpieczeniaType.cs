/*
 * Insurance kind: STANDARD is 0, the default, and PRECJOZA is 1.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS
{
    public enum RodzajUbezpieczeniaType
    {
        STANDARD = 0,
        PRECJOZA
    }
}

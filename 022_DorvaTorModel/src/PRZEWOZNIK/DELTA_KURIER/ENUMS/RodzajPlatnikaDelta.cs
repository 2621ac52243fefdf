/*
 * Payer, sender, recipient or third party, numbered 1 to 3; 0 matches none.
 */
namespace DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER.ENUMS
{
    public enum RodzajPlatnikaDelta
    {
        Nadawca = 1,
        Odbiorca = 2,
        Trzeci = 3
    }
}

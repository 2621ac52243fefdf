/*
 * Payer kinds numbered 1 to 3; an unset zero matches no member.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS
{
    public enum RodzajPlatnika
    {
        Nadawca = 1,
        Odbiorca = 2,
        Trzeci = 3
    }
}

/*
 * Explicit values 3 and 2 fix the numbers; zero matches neither member.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.JAS.ENUMS
{
    public enum PlatnikJasEnum
    {
        //nadawca 3
        Zleceniodawca = 3,
        //odbiorca 2
        Odbiorca = 2,
    }
}

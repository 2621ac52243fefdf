/*
 * Payer values 1 to 3; the default 0 has no member.
 */
namespace DorvaTor.Model.PRZEWOZNIK.PEKAES.ENUMS
{
    public enum TypPlatnikaPekaes
    {
        Nadawca = 1,
        Odbiorca,
        TrzeciaStrona
    }
}

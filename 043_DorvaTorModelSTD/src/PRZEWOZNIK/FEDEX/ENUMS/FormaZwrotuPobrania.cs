/*
 * Forms numbered 1 and 2; the zero default matches no member.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS
{
    public enum FormaZwrotuPobrania
    {
        Przekaz = 1,
        Przelew = 2
    }
}

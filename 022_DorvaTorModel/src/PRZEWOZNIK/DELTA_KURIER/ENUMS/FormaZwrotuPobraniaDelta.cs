/*
 * Refund form for collected amounts, transfer or money order; starts at 1, so 0 matches no member.
 */
namespace DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER.ENUMS
{
    public enum FormaZwrotuPobraniaDelta
    {
        Przelew = 1, 
        Przekaz = 2
    }
}

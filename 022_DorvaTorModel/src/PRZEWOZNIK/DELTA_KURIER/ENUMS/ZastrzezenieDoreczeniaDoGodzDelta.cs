/*
 * Deliver-by-hour option; Brak is 1, not 0, so an unset field does not mean none.
 */
namespace DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER.ENUMS
{
    public enum ZastrzezenieDoreczeniaDoGodzDelta
    {
        Brak = 1,
        Do09 = 2,
        Do12 = 3
    }
}

/*
 * Delivery day option; Brak is 1, not 0, so an unset field does not mean none.
 */
namespace DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER.ENUMS
{
    public enum ZastrzezenieDoreczeniaNaDzienDelta
    {
        Brak = 1,
        Sobota = 2,
        Niedziela = 3
    }
}

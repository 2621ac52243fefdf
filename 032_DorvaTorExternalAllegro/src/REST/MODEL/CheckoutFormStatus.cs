/*
 * Checkout form statuses; CheckoutFormStatusKonwerter maps all four to StatusFormularzaEnum.
 */
namespace DorvaTor.External.Allegro.REST.MODEL
{
    public enum CheckoutFormStatus
    {
        BOUGHT,
        FILLED_IN,
        READY_FOR_PROCESSING,
        CANCELLED
    }
}

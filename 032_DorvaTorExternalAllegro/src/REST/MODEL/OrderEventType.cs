/*
 * Order event types; OrderEventTypeKonwerter maps all five to TypZdarzeniaAllegroRest.
 */
namespace DorvaTor.External.Allegro.REST.MODEL
{
    public enum OrderEventType
    {
        BOUGHT,
        FILLED_IN,
        READY_FOR_PROCESSING,
        FULFILLMENT_STATUS_CHANGED,
        BUYER_CANCELLED
    }
}

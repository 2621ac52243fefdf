/*
 * Checkout form fulfillment statuses, from NEW through SENT or CANCELLED.
 */
namespace DorvaTor.External.Allegro.REST.MODEL
{
    public enum CheckoutFormFulfillmentStatus
    {
        NEW,
        PROCESSING,
        READY_FOR_SHIPMENT,
        SENT,
        CANCELLED
    }
}

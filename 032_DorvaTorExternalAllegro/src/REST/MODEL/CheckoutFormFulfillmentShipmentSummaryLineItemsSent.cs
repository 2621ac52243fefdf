/*
 * How many line items are sent: none, some or all.
 */
namespace DorvaTor.External.Allegro.REST.MODEL
{
    public enum CheckoutFormFulfillmentShipmentSummaryLineItemsSent
    {
        NONE,
        SOME,
        ALL
    }
}

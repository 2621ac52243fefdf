/*
 * Shipment progress of an order, expressed as how many line items have been sent.
 */
using System;

namespace DorvaTor.External.Allegro.REST.MODEL
{
    [Serializable]
    public class CheckoutFormFulfillmentShipmentSummary
    {
        public CheckoutFormFulfillmentShipmentSummary()
        {
        }

        public CheckoutFormFulfillmentShipmentSummaryLineItemsSent lineItemsSent { get; set; }
    }
}

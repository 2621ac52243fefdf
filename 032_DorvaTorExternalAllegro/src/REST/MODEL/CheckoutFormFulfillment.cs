/*
 * Order fulfillment data; status and shipmentSummary are each mapped by their own converter.
 */
using System;

namespace DorvaTor.External.Allegro.REST.MODEL
{
    [Serializable]
    public class CheckoutFormFulfillment
    {
        public CheckoutFormFulfillment()
        {
        }

        public CheckoutFormFulfillmentStatus status { get; set; }

        public CheckoutFormFulfillmentShipmentSummary shipmentSummary { get; set; }
    }
}

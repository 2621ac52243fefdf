/*
 * Body for changing an order's status. status is plain text, and the shipment summary is optional.
 */
using System;

namespace DorvaTor.External.Allegro.REST.MODEL
{
    [Serializable]
    public class OrderStatusRequest
    {
        public OrderStatusRequest()
        {
        }

        public string status { get; set; }

        public CheckoutFormFulfillmentShipmentSummary shipmentSummary { get; set; }
    }
}

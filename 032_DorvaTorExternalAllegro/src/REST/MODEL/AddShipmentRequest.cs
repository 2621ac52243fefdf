/*
 * Request body for adding a shipment to an order: the carrier, the waybill number and the line
 * items it covers.
 */
using System;

namespace DorvaTor.External.Allegro.REST.MODEL
{
    [Serializable]
    public class AddShipmentRequest
    {
        public string carrierId { get; set; }
        public string carrierName { get; set; }
        public string waybill { get; set; }
        public OrderIdentifier[] lineItems { get; set; }

        public AddShipmentRequest()
        {
        }
    }
}

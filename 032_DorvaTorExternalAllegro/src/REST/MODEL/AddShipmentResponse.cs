/*
 * Shipment data returned by Allegro: the request fields plus the shipment's id and creation time.
 */
using System;

namespace DorvaTor.External.Allegro.REST.MODEL
{
    [Serializable]
    public class AddShipmentResponse : AddShipmentRequest
    {
        public string id { get; set; }

        public string createdAt { get; set; }

        public AddShipmentResponse()
        {
        }
    }
}

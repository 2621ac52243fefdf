/*
 * Lists the shipment ids whose protocol document is requested.
 */
using System.Collections.Generic;

namespace DorvaTor.External.Allegro.REST.MODEL.PRZESYLKI
{
    public class GetShipmentProtocolRequest
    {
        public List<string> shipmentIds { get; set; }
    }
}

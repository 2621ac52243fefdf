/*
 * Asks for labels of the listed shipment ids, with a page size and a cut-line flag.
 */
using System.Collections.Generic;

namespace DorvaTor.External.Allegro.REST.MODEL.PRZESYLKI
{
    public class GetShipmentLabelsRequest
    {
        public List<string> shipmentIds { get; set; }
        public string pageSize { get; set; }
        public bool cutLine { get; set; }
    }
}

/*
 * Holds the label type, format and shipment ids sent in a label request.
 */
using System.Collections.Generic;

namespace DorvaTor.External.InPost.ShipX.API
{
    /// <summary>
    /// https://docs.inpost24.com/#/api/resource/labels/generate-a-pdf-with-the-shipment-label
    /// </summary>
    public class GetLabelRequest
    {
        public GetLabelRequest()
        {
            // Starts with an empty list, so ids can be added right away.
            shipment_ids = new List<string>();
        }
        
        public string type { get; set; }
        public List<string> shipment_ids { get; set; }
        public string format { get; set; }
        
    }
}

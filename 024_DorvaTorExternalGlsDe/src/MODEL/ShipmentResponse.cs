/*
 * Serializable result holding the consignment id, location, label strings, and per-parcel and
 * per-return responses.
 */
using System;

namespace DorvaTor.External.GlsDe.MODEL
{
    [Serializable]
    public class ShipmentResponse
    {
        public ShipmentResponse() { }
        public string location { get; set; }
        public string consignmentId { get; set; }
        public string[] labels { get; set; }
        public ParcelResponse[] parcels { get; set; }
        public ReturnResponse[] returns { get; set; }
    }
}

/*
 * Serializable request that ShipmentKonwerter.Get fills. Null fields mark omitted parts, for
 * example references, parcels and returns when the source list has none.
 */
using DorvaTor.External.GlsDe.KONWERTERY;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE;
using System;

namespace DorvaTor.External.GlsDe.MODEL
{
    [Serializable]
    public class ShipmentRequest
    {
        public ShipmentRequest() { }
        public string shipperId { get; set; }
        public string shipmentDate { get; set; }
        public string[] references { get; set; }
        public Addresses addresses { get; set; }
        public Parcel[] parcels { get; set; }
        public Return[] returns { get; set; }
        public string incoterm { get; set; }
        public string labelFormat { get; set; }
        public string labelSize { get; set; }
    }
}

/*
 * Serializable tracking result holding a status entry per parcel.
 */
using System;

namespace DorvaTor.External.GlsDe.MODEL
{
    [Serializable]
    public class TrackingResponse
    {
        public TrackingResponse() { }
        public ParcelStatus[] parcels { get; set; }
    }
}

/*
 * Per-parcel result of shipment creation. ZapiszList copies it into Podpaczki and, by position,
 * into list.Paczki.
 */
namespace DorvaTor.External.GlsDe.MODEL
{
    using System;

    [Serializable]
    public class ParcelResponse
    {
        public ParcelResponse()
        {
        }

        public string trackId { get; set; }

        public string parcelNumber { get; set; }

        public string location { get; set; }
    }
}

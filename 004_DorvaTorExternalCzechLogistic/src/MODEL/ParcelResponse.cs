/*
 * Parcel as created by the API, with tracking, internal and book numbers, type, carrier and
 * tracking link.
 */
namespace DorvaTor.External.CzechLogistic.MODEL
{
    public class ParcelResponse
    {
        public string trackingNr { get; set; }
        public string internalNr { get; set; }
        public string bookNr { get; set; }
        public string type { get; set; }
        public string carrierCode { get; set; }
        public string carrier { get; set; }
        public string trackingLink { get; set; }

    }
}

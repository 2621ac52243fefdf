/*
 * Plain serializable shapes exchanged with the carrier API: per-package results, a codAmount with
 * its codReference, and the create-shipment request that pairs the credentials header with
 * shipments.
 */
using System;

namespace DorvaTor.External.OlzaLogistic.MODEL
{
    [Serializable]
    public class ProcessedPackageStatus
    {
        public string shipmentId { get; set; }
        public string packageId { get; set; }
        public string packageType { get; set; }
        public string speditionExternalId { get; set; }
        public string speditionExternalBarcode { get; set; }
        public string speditionExternalTrackingUrl { get; set; }
    }

    [Serializable]
    public class CodStructure
    {
        public decimal codAmount { get; set; }
        public string codReference { get; set; }
    }

    [Serializable]
    public class CreateShipmentRequest
    {
        public HeaderStructure header { get; set; }
        /// <summary>
        /// An array, so one request body can hold several shipments.
        /// </summary>
        public ShipmentStructure [] payload { get; set; }
    }


}

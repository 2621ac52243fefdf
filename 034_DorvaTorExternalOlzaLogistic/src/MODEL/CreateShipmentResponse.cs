/*
 * Holds the reply to a create-shipment call. It has an overall status and, under response,
 * processed and failed shipments in two dictionaries with string keys. Both dictionaries start
 * empty rather than null when the object is constructed.
 */
using System.Collections.Generic;

namespace DorvaTor.External.OlzaLogistic.MODEL
{
    [System.Serializable]
    internal class CreateShipmentResponse
    {
        public StatusStructure status { get; set; }
        public ShipmentResponse response { get; set; }

        [System.Serializable]
        internal class ShipmentResponse
        {
            public Dictionary<string, CreateShipmentProcessed> list_processed { get; set; } = new Dictionary<string, CreateShipmentProcessed>();
            public Dictionary<string, CreateShipmentError> list_error { get; set; } = new Dictionary<string, CreateShipmentError>();

            [System.Serializable]
            internal class CreateShipmentProcessed
            {
                /// <summary>
                /// For a processed shipment, this is the shipment id it was given, along with its
                /// package ids.
                /// </summary>
                public string shipmentId { get; set; }
                public string[] packageIds { get; set; }
                public string[] exchangePackageIds { get; set; }
                /// <summary>
                /// Net price, VAT rate and currency as reported for this shipment.
                /// </summary>
                public BillingStructure billingData { get; set; }

                [System.Serializable]
                internal class BillingStructure
                {
                    public decimal netPrice { get; set; }
                    public decimal vatRate { get; set; }
                    public string currency { get; set; }
                }
            }

            [System.Serializable]
            internal class CreateShipmentError
            {
                public int responseCode { get; set; }
                public string responseDescription { get; set; }
                /// <summary>
                /// Has the same name as ShipmentStructure.apiCustomRef, which the request fills
                /// from NumerReferencyjny.
                /// </summary>
                public string apiCustomRef { get; set; }

                /// <summary>
                /// Returns "code: description"; for example, code 12 with description "x" gives
                /// "12: x".
                /// </summary>
                public override string ToString()
                {
                    return $"{responseCode}: {responseDescription}";
                }
            }
        }
    }
}

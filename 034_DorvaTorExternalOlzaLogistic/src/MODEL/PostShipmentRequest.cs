/*
 * Request that posts shipments which were already created: a header, plus a payload that lists
 * shipment ids. PostShipmentRequestFactory fills the payload with exactly one id.
 */
namespace DorvaTor.External.OlzaLogistic.MODEL
{
    [System.Serializable]
    public class PostShipmentRequest
    {
        public HeaderStructure header { get; set; }
        public PostShipmentPayload payload { get; set; }

        [System.Serializable]
        public class PostShipmentPayload
        {
            public string[] shipmentList { get; set; }
        }
    }
}

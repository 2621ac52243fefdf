/*
 * Builds a post-shipment request for one shipment id. It reuses the caller's header object and
 * wraps the id in a one-element shipmentList array.
 */
namespace DorvaTor.External.OlzaLogistic.MODEL
{
    public static class PostShipmentRequestFactory
    {
        public static PostShipmentRequest Utworz(string idListu, HeaderStructure header)
        {
            var request = new PostShipmentRequest();
            request.header = header;
            request.payload = new PostShipmentRequest.PostShipmentPayload
            { shipmentList = new[] { idListu } };
            return request;
        }
    }
}



/*
 * Response body that carries a command id and the id of the shipment being cancelled.
 */
namespace DorvaTor.External.Allegro.REST.MODEL.PRZESYLKI
{
    public class CancelShipmentResponse

    {
        public string commandId { get; set; }
        public Input input { get; set; }

        public class Input
        {
            public string shipmentId { get; set; }
        }

    }
}

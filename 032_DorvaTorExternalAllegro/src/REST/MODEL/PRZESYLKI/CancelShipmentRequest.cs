

/*
 * Request body that carries a command id and the id of the shipment to cancel.
 */
namespace DorvaTor.External.Allegro.REST.MODEL.PRZESYLKI
{
    public class CancelShipmentRequest

    {
        public string commandId { get; set; }
        public Input input { get; set; }

        public class Input
        {
            public string shipmentId { get; set; }
        }
    }
}

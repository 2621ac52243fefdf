using DorvaTor.External.InPost.ShipX.MODEL;

namespace DorvaTor.External.InPost.ShipX.API
{
    /// <summary>
    /// Reply to creating a shipment: the shipment as the service created it, or the error.
    /// </summary>
    internal class AddShipmentResponse : ShpXResponse
    {
        public ShipmentResponse UtworzonyList { get; set; }
    }
}

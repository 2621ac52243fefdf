/*
 * Wraps the array of DeliveryService entries returned by a delivery services listing.
 */
namespace DorvaTor.External.Allegro.REST.MODEL.PACZKI
{
    [System.Serializable]
    public class DeliveryServices
    {
        public DeliveryService[] deliveryServices { get; set; }
    }
}

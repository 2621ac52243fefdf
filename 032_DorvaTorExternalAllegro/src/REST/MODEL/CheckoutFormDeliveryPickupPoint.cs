/*
 * Pickup point chosen for delivery, with its id, name and description; its address is a separate
 * CheckoutFormDeliveryPickupPointAddress object.
 */
using System;

namespace DorvaTor.External.Allegro.REST.MODEL
{
    [Serializable]
    public class CheckoutFormDeliveryPickupPoint
    {
        public CheckoutFormDeliveryPickupPoint()
        {
        }

        public string id { get; set; }

        public string name { get; set; }

        public string description { get; set; }

        public CheckoutFormDeliveryPickupPointAddress address { get; set; }
    }
}

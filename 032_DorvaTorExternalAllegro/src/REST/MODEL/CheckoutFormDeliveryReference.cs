/*
 * Delivery part of an order. The address and the pickup point go to their own converters, and cost
 * is a Price.
 */
using System;

namespace DorvaTor.External.Allegro.REST.MODEL
{
    [Serializable]
    public class CheckoutFormDeliveryReference
    {
        public CheckoutFormDeliveryReference()
        {
        }

        public CheckoutFormDeliveryAddress address { get; set; }

        public CheckoutFormDeliveryMethod method { get; set; }

        public CheckoutFormDeliveryPickupPoint pickupPoint { get; set; }

        public Price cost { get; set; }

        public bool smart { get; set; }
    }
}

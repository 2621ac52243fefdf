/*
 * Street, postal code and city of a pickup point, read by the pickup-point converter.
 */
using System;

namespace DorvaTor.External.Allegro.REST.MODEL
{
    [Serializable]
    public class CheckoutFormDeliveryPickupPointAddress
    {
        public CheckoutFormDeliveryPickupPointAddress()
        {
        }

        public string street { get; set; }

        public string zipCode { get; set; }

        public string city { get; set; }
    }
}

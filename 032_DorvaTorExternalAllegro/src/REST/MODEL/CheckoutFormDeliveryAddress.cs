/*
 * Delivery address of a checkout form: first and last name, company, street, city, zip code,
 * country code and phone, all plain strings with no checks here.
 */
using System;

namespace DorvaTor.External.Allegro.REST.MODEL
{
    [Serializable]
    public class CheckoutFormDeliveryAddress
    {
        public CheckoutFormDeliveryAddress()
        {
        }

        public string firstName { get; set; }

        public string lastName { get; set; }

        public string street { get; set; }

        public string city { get; set; }

        public string zipCode { get; set; }

        public string countryCode { get; set; }

        public string companyName { get; set; }

        public string phoneNumber { get; set; }
    }
}

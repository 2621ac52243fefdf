/*
 * Invoice address of a checkout form: street, city, zip and country code as strings, plus separate
 * company and naturalPerson objects that nothing here makes exclusive.
 */
using System;

namespace DorvaTor.External.Allegro.REST.MODEL
{
    [Serializable]
    public class CheckoutFormInvoiceAddress
    {
        public CheckoutFormInvoiceAddress()
        {
        }

        public string street { get; set; }

        public string city { get; set; }

        public string zipCode { get; set; }

        public string countryCode { get; set; }

        public CheckoutFormInvoiceAddressCompany company { get; set; }

        public CheckoutFormInvoiceAddressNaturalPerson naturalPerson { get; set; }
    }
}

/*
 * Company data on an invoice; missing name or taxId become empty strings.
 */
using System;

namespace DorvaTor.External.Allegro.REST.MODEL
{
    [Serializable]
    public class CheckoutFormInvoiceAddressCompany
    {
        public CheckoutFormInvoiceAddressCompany()
        {
        }

        public string name { get; set; }

        public string taxId { get; set; }
    }
}

/*
 * Whether the buyer asked for an invoice, and the invoice address.
 */
using System;

namespace DorvaTor.External.Allegro.REST.MODEL
{
    [Serializable]
    public class CheckoutFormInvoiceInfo
    {
        public CheckoutFormInvoiceInfo()
        {
        }

        public bool required { get; set; }

        public CheckoutFormInvoiceAddress address { get; set; }
    }
}

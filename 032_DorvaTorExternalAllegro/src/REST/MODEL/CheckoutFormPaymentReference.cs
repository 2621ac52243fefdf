/*
 * A payment or surcharge entry with its type, provider, finish time and paid amount.
 */
using System;

namespace DorvaTor.External.Allegro.REST.MODEL
{
    [Serializable]
    public class CheckoutFormPaymentReference
    {
        public CheckoutFormPaymentReference()
        {
        }

        public string id { get; set; }

        public CheckoutFormPaymentType type { get; set; }

        public string provider { get; set; }

        public string finishedAt { get; set; }

        public Price paidAmount { get; set; }
    }
}

/*
 * Order totals; it holds only the amount to pay.
 */
using System;

namespace DorvaTor.External.Allegro.REST.MODEL
{
    [Serializable]
    public class CheckoutFormSummary
    {
        public CheckoutFormSummary()
        {
        }

        public Price totalToPay { get; set; }
    }
}

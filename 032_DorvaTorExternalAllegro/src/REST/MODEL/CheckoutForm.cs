/*
 * Deserialized Allegro order (checkout form): buyer, status, fulfillment, line items, surcharges,
 * discounts, summary, payment, delivery and invoice data.
 */
using System;

namespace DorvaTor.External.Allegro.REST.MODEL
{
    [Serializable]
    public class CheckoutForm
    {
        public CheckoutForm()
        {
        }

        public string id { get; set; }

        public CheckoutFormBuyerReference buyer { get; set; }

        public CheckoutFormStatus status { get; set; }

        public CheckoutFormFulfillment fulfillment { get; set; }

        public CheckoutFormLineItem[] lineItems { get; set; }

        public CheckoutFormPaymentReference[] surcharges { get; set; }

        public CheckoutFormDiscount[] discounts { get; set; }

        public CheckoutFormSummary summary { get; set; }

        public string messageToSeller { get; set; }

        public CheckoutFormPaymentReference payment { get; set; }

        public CheckoutFormDeliveryReference delivery { get; set; }

        public CheckoutFormInvoiceInfo invoice { get; set; }

        /// <summary>
        /// Parsed as a DateTime, while other timestamps such as boughtAt and finishedAt stay
        /// strings.
        /// </summary>
        public DateTime updatedAt { get; set; }
    }
}

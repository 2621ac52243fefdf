/*
 * One order line: the offer, the quantity, the original and final Price, any additional services
 * and the purchase time.
 */
using System;

namespace DorvaTor.External.Allegro.REST.MODEL
{
    [Serializable]
    public class CheckoutFormLineItem
    {
        public CheckoutFormLineItem()
        {
        }

        public string id { get; set; }

        public OfferReference offer { get; set; }

        public int quantity { get; set; }

        public Price originalPrice { get; set; }

        public Price price { get; set; }

        public CheckoutFormAdditionalService[] selectedAdditionalServices { get; set; }

        /// <summary>
        /// Kept as a string, not parsed into a date.
        /// </summary>
        public string boughtAt { get; set; }
    }
}

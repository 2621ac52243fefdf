/*
 * One bought line of an order: its id, offer reference, quantity, original price, price, and the
 * boughtAt time kept as a string.
 */
using System;

namespace DorvaTor.External.Allegro.REST.MODEL
{
    [Serializable]
    public class OrderLineItem
    {
        public OrderLineItem()
        {
        }

        public string id { get; set; }

        public OfferReference offer { get; set; }

        public int quantity { get; set; }

        public Price originalPrice { get; set; }

        public Price price { get; set; }

        public string boughtAt { get; set; }
    }
}

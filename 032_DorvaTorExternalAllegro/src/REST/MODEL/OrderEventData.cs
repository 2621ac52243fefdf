/*
 * Order data carried by an event. checkoutForm holds the id that links the event to the full
 * order.
 */
using System;

using Newtonsoft.Json;

namespace DorvaTor.External.Allegro.REST.MODEL
{
    [Serializable]
    public class OrderEventData
    {
        public OrderEventData()
        {
        }

        public BuyerReference buyer { get; set; }

        public OrderLineItem[] lineItems { get; set; }

        public SellerReference seller { get; set; }

        public CheckoutFormReference checkoutForm { get; set; }
    }
}

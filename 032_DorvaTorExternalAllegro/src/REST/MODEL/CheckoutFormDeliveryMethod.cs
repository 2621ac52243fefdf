/*
 * The delivery method chosen in an order, as an id and a name.
 */
using System;

namespace DorvaTor.External.Allegro.REST.MODEL
{
    [Serializable]
    public class CheckoutFormDeliveryMethod
    {
        public CheckoutFormDeliveryMethod()
        {
        }

        public string id { get; set; }

        public string name { get; set; }
    }
}

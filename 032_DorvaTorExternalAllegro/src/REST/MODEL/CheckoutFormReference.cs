/*
 * Reference to an order by id alone.
 */
using System;

namespace DorvaTor.External.Allegro.REST.MODEL
{
    [Serializable]
    public class CheckoutFormReference
    {
        public CheckoutFormReference()
        {
        }

        public string id { get; set; }
    }
}

/*
 * One discount applied to an order, holding only its type.
 */
using System;

namespace DorvaTor.External.Allegro.REST.MODEL
{
    [Serializable]
    public class CheckoutFormDiscount
    {
        public CheckoutFormDiscount()
        {
        }

        public CheckoutFormDiscountType type { get; set; }
    }
}

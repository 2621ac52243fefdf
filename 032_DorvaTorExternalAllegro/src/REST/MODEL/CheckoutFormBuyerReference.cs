/*
 * Buyer of a checkout form with the same id, email, login and guest flag as BuyerReference, plus a
 * phone number.
 */
using System;

namespace DorvaTor.External.Allegro.REST.MODEL
{
    [Serializable]
    public class CheckoutFormBuyerReference
    {
        public CheckoutFormBuyerReference()
        {
        }

        public string id { get; set; }

        public string email { get; set; }

        public string login { get; set; }

        public bool guest { get; set; }

        public string phoneNumber { get; set; }
    }
}

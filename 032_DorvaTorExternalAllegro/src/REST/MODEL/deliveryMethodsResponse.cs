/*
 * Wraps the array of delivery methods returned by Allegro.
 */
using System;

namespace DorvaTor.External.Allegro.REST.MODEL
{
    [Serializable]
    public class deliveryMethodsResponse
    {
        public deliveryMethodsResponse()
        {
        }

        public DeliveryMethod[] deliveryMethods { get; set; }
    }
}

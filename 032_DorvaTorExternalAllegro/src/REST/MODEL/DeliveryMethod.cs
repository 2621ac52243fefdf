/*
 * One delivery method entry: id, name and payment policy.
 */
using System;

using Newtonsoft.Json;

namespace DorvaTor.External.Allegro.REST.MODEL
{
    [Serializable]
    public class DeliveryMethod
    {
        public DeliveryMethod()
        {
        }

        public string id { get; set; }

        public string name { get; set; }

        public string paymentPolicy { get; set; }
    }
}

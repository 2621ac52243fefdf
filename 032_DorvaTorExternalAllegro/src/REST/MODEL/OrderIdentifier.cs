/*
 * Holds an order line id, as used in AddShipmentRequest.lineItems.
 */
using System;

using Newtonsoft.Json;

namespace DorvaTor.External.Allegro.REST.MODEL
{
    [Serializable]
    public class OrderIdentifier
    {
        /// <summary>
        /// The parameterless constructor lets a deserializer create instances; the other
        /// constructor sets id directly.
        /// </summary>
        public OrderIdentifier()
        {
        }

        public OrderIdentifier(string idZamowienia)
        {
            id = idZamowienia;
        }

        public string id { get; set; }
    }
}

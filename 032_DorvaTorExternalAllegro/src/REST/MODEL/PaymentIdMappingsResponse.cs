/*
 * Pairs a payment id with a transaction id.
 */
using System;

using Newtonsoft.Json;

namespace DorvaTor.External.Allegro.REST.MODEL
{
    [Serializable]
    public class PaymentIdMappingsResponse
    {
        public PaymentIdMappingsResponse()
        {
        }

        public string paymentId { get; set; }

        public string transactionId { get; set; }
    }
}

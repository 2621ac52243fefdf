/*
 * Internal parcel description with recipient, amount and identifier fields. weight, cod and
 * insurance are decimals, so amounts keep exact fractions.
 */
using System;
namespace DorvaTor.External.CzechLogistic.MODEL
{
    [Serializable]
    internal class Parcel
    {
        public string bookNr { get; set; }

        public string carrierCode { get; set; }

        public string type { get; set; }

        public int quantity { get; set; }

        public string recipientName { get; set; }

        public string recipientCity { get; set; }

        public string recipientRegion { get; set; }

        public string recipientStreet { get; set; }

        public string recipientAddressNr { get; set; }

        public string recipientEmail { get; set; }

        public string recipientTel { get; set; }

        public decimal weight { get; set; }

        public decimal cod { get; set; }

        public decimal insurance { get; set; }

        public string reference { get; set; }

        public string docWz { get; set; }

        /// <summary>
        /// recipientPostCode is a field, not a property. Newtonsoft.Json still serializes public
        /// fields, but code that reflects over properties alone misses it.
        /// </summary>
        public string recipientPostCode;

        public string pointId { get; set; }

        public string officeId { get; set; }

        public string geispontId { get; set; }

        public string externalNr { get; set; }
    }
}

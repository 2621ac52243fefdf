/*
 * Address block of a party: company name, up to three address lines, city, state, zip and country
 * code. It also holds delivery instructions and several identifiers, all kept as plain strings.
 */
namespace DorvaTor.External.Dsv.MODEL
{
    using System;

    [Serializable]
    public class Address
    {
        public string companyName { get; set; }

        public string addressId { get; set; }

        public string addressLine1 { get; set; }

        public string addressLine2 { get; set; }

        public string addressLine3 { get; set; }

        public string city { get; set; }

        public string countryCode { get; set; }

        public string state { get; set; }

        public string zipCode { get; set; }

        public string instructions { get; set; }

        public string mdm { get; set; }

        public string eori { get; set; }

        public string approvedShipper { get; set; }
    }
}

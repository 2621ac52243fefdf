/*
 * Address record with lower-camel-case properties. Addresses holds one for each of the delivery,
 * alternative shipper, return and pickup roles. Every field is a string, including country and
 * zipCode.
 */
namespace DorvaTor.External.GlsDe.MODEL
{
    using System;

    [Serializable]
    public class Address
    {
        public Address()
        {
        }

        public string id { get; set; }

        public string name1 { get; set; }

        public string name2 { get; set; }

        public string name3 { get; set; }

        public string street1 { get; set; }

        public string blockNo1 { get; set; }

        public string country { get; set; }

        public string zipCode { get; set; }

        public string province { get; set; }

        public string city { get; set; }

        public string comments { get; set; }

        public string contact { get; set; }

        public string email { get; set; }

        public string phone { get; set; }

        public string mobile { get; set; }
    }
}

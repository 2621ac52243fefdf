/*
 * An address holds only settable properties and a public parameterless constructor, so an instance
 * can be created empty and then filled one field at a time.
 */
namespace DorvaTor.External.InPost.ShipX.MODEL
{
    /// <summary>
    /// A sender's or receiver's address.
    /// </summary>
    public class Address
    {
        public Address()
        {

        }
        public long id { get; set; }
        public string street { get; set; }
        public string building_number { get; set; }
        public string city { get; set; }
        public string post_code { get; set; }
        public string country_code { get; set; }
    }
}

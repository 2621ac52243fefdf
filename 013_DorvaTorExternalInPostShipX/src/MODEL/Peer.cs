/*
 * Describes one side of a shipment; Shipment uses it for both sender and receiver, with name and
 * contact strings plus an Address.
 */
namespace DorvaTor.External.InPost.ShipX.MODEL
{
    public class Peer
    {
        public Peer()
        {

        }

        public long id { get; set; }

        public string name { get; set; }

        public string company_name { get; set; }

        public string first_name { get; set; }

        public string last_name { get; set; }

        public string email { get; set; }

        public string phone { get; set; }

        public Address address { get; set; }
    }
}

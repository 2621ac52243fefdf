/*
 * Identifies a service by string id, with name and description text.
 */
namespace DorvaTor.External.InPost.ShipX.MODEL
{
    public class Service
    {
        public Service()
        {

        }
        public string id { get; set; }
        public string name { get; set; }
        public string description { get; set; }
    }
}

/*
 * Holds tracking status strings with origin, agency and a datetime kept as text rather than
 * DateTime.
 */
namespace DorvaTor.External.InPost.ShipX.MODEL
{
    public class TrackingDetails
    {
        public TrackingDetails()
        {

        }
        public string status { get; set; }
        public string origin_status { get; set; }
        public string agency { get; set; }
        public string datetime { get; set; }
    }
}

/*
 * Pairs a reason key with its message text, both plain strings.
 */
namespace DorvaTor.External.InPost.ShipX.MODEL
{
    public class UnavailabilityReason
    {
        public UnavailabilityReason()
        {

        }
        public string key { get; set; }
        public string message { get; set; }
    }
}

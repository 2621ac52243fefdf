/*
 * Describes one parcel by template, dimensions, weight and tracking number.
 */
namespace DorvaTor.External.InPost.ShipX.MODEL
{
    public class Parcel
    {
        public Parcel()
        {

        }
        public long id { get; set; }
        public string template { get; set; }
        public Dimensions dimensions { get; set; }
        public Weight weight { get; set; }
        public string tracking_number { get; set; }
        /// <summary>
        /// This is nullable, so an unset value stays null rather than reading as false.
        /// </summary>
        public bool? is_non_standard { get; set; }
    }
}

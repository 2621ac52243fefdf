namespace DorvaTor.External.InPost.ShipX.MODEL
{
    /// <summary>
    /// Parcel dimensions are given with their unit.
    /// </summary>
    public class Dimensions
    {
        public Dimensions()
        {

        }
        public decimal length { get; set; }
        public decimal width { get; set; }
        public decimal height { get; set; }
        public string unit { get; set; }
    }
}

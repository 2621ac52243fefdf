namespace DorvaTor.External.InPost.ShipX.MODEL
{
    /// <summary>
    /// The carrier entry inside an offer.
    /// </summary>
    public class Carrier
    {
        public Carrier()
        {

        }
        public string id { get; set; }
        public string name { get; set; }
        public string description { get; set; }
    }
}

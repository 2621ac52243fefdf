namespace DorvaTor.External.InPost.ShipX.MODEL
{
    /// <summary>
    /// Shipment attributes that depend on the service: the target and drop-off points, the
    /// sending method and the marketplace ids.
    /// </summary>
    public class CustomAttributes
    {
        public CustomAttributes()
        {

        }
        public string target_point { get; set; }
        public string dropoff_point { get; set; }
        public string sending_method { get; set; }
        public string allegro_transaction_id { get; set; }
        public string allegro_user_id { get; set; }
    }
}

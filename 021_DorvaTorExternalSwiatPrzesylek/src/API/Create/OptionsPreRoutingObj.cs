namespace DorvaTor.External.SwiatPrzesylek.API.Create
{
    /// <summary>
    /// Options of an order whose operator the broker chooses.
    /// </summary>
    public class OptionsPreRoutingObj : OptionsServiceObj
    {
        public int pickup_mode { get; set; }
    }
}

namespace DorvaTor.External.SwiatPrzesylek.API.Create
{
    /// <summary>
    /// Options of an order with the operator chosen by the sender.
    /// </summary>
    public class OptionsNonRoutingObj : OptionsServiceObj
    {
        public int @operator { get; set; }
        public bool collection { get; set; }
    }
}

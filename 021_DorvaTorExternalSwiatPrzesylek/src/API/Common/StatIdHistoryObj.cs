namespace DorvaTor.External.SwiatPrzesylek.API.Common
{
    /// <summary>
    /// One entry of a parcel's status history by status id.
    /// </summary>
    public class StatIdHistoryObj
    {
        public int stat_id { get; set; }
        public string date { get; set; }
    }
}

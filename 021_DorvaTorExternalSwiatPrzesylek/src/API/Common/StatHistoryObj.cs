namespace DorvaTor.External.SwiatPrzesylek.API.Common
{
    /// <summary>
    /// One entry of a parcel's status history as text.
    /// </summary>
    public class StatHistoryObj
    {
        public string name { get; set; }
        public string date { get; set; }
        public string location { get; set; }
    }
}

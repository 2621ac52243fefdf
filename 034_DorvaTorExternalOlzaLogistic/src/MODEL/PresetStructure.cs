/*
 * Routing preset of a shipment. The create factory sets shipmentType to DIRECT or WAREHOUSE, and
 * sets speditionCode to an empty string when no carrier is given.
 */
namespace DorvaTor.External.OlzaLogistic.MODEL
{
    [System.Serializable]
    public class PresetStructure
    {
        public string senderCountry { get; set; }
        public string recipientCountry { get; set; }
        public string speditionCode { get; set; }
        public string shipmentType { get; set; }
        public string senderId { get; set; }
    }
}

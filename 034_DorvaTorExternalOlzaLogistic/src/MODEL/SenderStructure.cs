/*
 * Sender section of a shipment, copied from NadawcaOlza by the create factory. dispatchPlaceId
 * comes from KodPunktu, while the sender's country and id go to PresetStructure instead.
 */
namespace DorvaTor.External.OlzaLogistic.MODEL
{
    [System.Serializable]

    public class SenderStructure
    {
        public string senderName { get; set; }
        public string senderAddress { get; set; }
        public string senderCity { get; set; }
        public string senderZipcode { get; set; }
        public string senderContactPerson { get; set; }
        public string senderEmail { get; set; }
        public string senderPhone { get; set; }
        public string senderCounty { get; set; }
        public string dispatchPlaceId { get; set; }
    }
}

/*
 * Recipient section of a shipment, copied field by field from OdbiorcaOlza by the create factory.
 * Every value is a string except recipientWarehouseFlag, which comes from ZwrotDoMagazynu.
 * pickupPlaceId comes from KodPunktu.
 */
namespace DorvaTor.External.OlzaLogistic.MODEL
{
    [System.Serializable]

    public class RecipientStructure
    {
        public string recipientFirstname { get; set; }
        public string recipientSurname { get; set; }
        public string recipientAddress { get; set; }
        public string recipientCity { get; set; }
        public string recipientZipcode { get; set; }
        public string recipientContactPerson { get; set; }
        public string recipientEmail { get; set; }
        public string recipientPhone { get; set; }
        public string recipientCounty { get; set; }
        public string pickupPlaceId { get; set; }
        public bool recipientWarehouseFlag { get; set; }
    }
}

/*
 * One shipment as placed in the payload of the create request. It bundles the preset, sender,
 * recipient, services, optional COD and packages. The create factory never sets specific, and
 * Specific has no members.
 */
namespace DorvaTor.External.OlzaLogistic.MODEL
{
    [System.Serializable]
    public class ShipmentStructure
    {
        public string apiCustomRef { get; set; }
        public PresetStructure preset { get; set; }
        public SenderStructure sender { get; set; }
        public RecipientStructure recipient { get; set; }
        public ServicesStructure services { get; set; }
        public CodStructure cod { get; set; }
        public PackagesStructure packages { get; set; }
        public Specific specific { get; set; }
    }

    [System.Serializable]
    public class Specific
    {
    }
}

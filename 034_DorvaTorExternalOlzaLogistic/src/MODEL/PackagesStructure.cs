/*
 * Package section of a shipment: count, weight and description, all filled from ListOlza by the
 * create factory.
 */
namespace DorvaTor.External.OlzaLogistic.MODEL
{
    [System.Serializable]
    public class PackagesStructure
    {
        public int packageCount { get; set; }
        public decimal weight { get; set; }
        public string shipmentDescription { get; set; }
    }
}

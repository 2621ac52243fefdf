using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// ShipmentResultsShipmentCharges
    /// </summary>
    [DataContract]
    public class ShipmentResultsShipmentCharges
    {
    }
}

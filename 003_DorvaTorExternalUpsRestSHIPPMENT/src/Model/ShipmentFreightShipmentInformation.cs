using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// ShipmentFreightShipmentInformation
    /// </summary>
    [DataContract]
    public class ShipmentFreightShipmentInformation
    {
    }
}

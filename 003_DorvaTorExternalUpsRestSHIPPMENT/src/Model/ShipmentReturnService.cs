using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// ShipmentReturnService
    /// </summary>
    [DataContract]
    public class ShipmentReturnService
    {
    }
}

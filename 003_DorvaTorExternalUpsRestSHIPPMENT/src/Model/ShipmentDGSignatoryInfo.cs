using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// ShipmentDGSignatoryInfo
    /// </summary>
    [DataContract]
    public class ShipmentDGSignatoryInfo
    {
    }
}

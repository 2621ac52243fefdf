using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// FRSShipmentDataHandlingUnits
    /// </summary>
    [DataContract]
    public class FRSShipmentDataHandlingUnits
    {
    }
}

using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// FRSShipmentDataTransportationCharges
    /// </summary>
    [DataContract]
    public class FRSShipmentDataTransportationCharges
    {
    }
}

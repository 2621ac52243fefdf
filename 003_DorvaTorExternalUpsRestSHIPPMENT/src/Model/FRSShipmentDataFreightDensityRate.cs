using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// FRSShipmentDataFreightDensityRate
    /// </summary>
    [DataContract]
    public class FRSShipmentDataFreightDensityRate
    {
    }
}

using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// ShipmentFRSPaymentInformation
    /// </summary>
    [DataContract]
    public class ShipmentFRSPaymentInformation
    {
    }
}

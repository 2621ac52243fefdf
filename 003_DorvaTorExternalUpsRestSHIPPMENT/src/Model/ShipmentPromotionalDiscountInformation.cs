using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// ShipmentPromotionalDiscountInformation
    /// </summary>
    [DataContract]
    public class ShipmentPromotionalDiscountInformation
    {
    }
}

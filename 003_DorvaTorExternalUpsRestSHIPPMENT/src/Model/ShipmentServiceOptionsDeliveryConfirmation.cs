using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// ShipmentServiceOptionsDeliveryConfirmation
    /// </summary>
    [DataContract]
    public class ShipmentServiceOptionsDeliveryConfirmation
    {
    }
}

using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// ShipmentChargesItemizedCharges
    /// </summary>
    [DataContract]
    public class ShipmentChargesItemizedCharges
    {
    }
}

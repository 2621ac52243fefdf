using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// ShipFromAddress
    /// </summary>
    [DataContract]
    public class ShipFromAddress
    {
    }
}

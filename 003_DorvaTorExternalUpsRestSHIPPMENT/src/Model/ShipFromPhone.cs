using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// ShipFromPhone
    /// </summary>
    [DataContract]
    public class ShipFromPhone
    {
    }
}

using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// ShipFromVendorInfo
    /// </summary>
    [DataContract]
    public class ShipFromVendorInfo
    {
    }
}

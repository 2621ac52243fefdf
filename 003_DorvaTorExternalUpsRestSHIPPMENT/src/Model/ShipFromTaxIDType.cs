using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// ShipFromTaxIDType
    /// </summary>
    [DataContract]
    public class ShipFromTaxIDType
    {
    }
}

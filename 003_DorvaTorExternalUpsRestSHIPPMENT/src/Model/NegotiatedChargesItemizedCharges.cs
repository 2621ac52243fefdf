using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// NegotiatedChargesItemizedCharges
    /// </summary>
    [DataContract]
    public class NegotiatedChargesItemizedCharges
    {
    }
}

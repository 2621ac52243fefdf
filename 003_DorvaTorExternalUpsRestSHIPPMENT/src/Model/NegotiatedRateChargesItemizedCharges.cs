using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// NegotiatedRateChargesItemizedCharges
    /// </summary>
    [DataContract]
    public class NegotiatedRateChargesItemizedCharges
    {
    }
}

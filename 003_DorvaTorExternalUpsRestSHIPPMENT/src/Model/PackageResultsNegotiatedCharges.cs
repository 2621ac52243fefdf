using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// PackageResultsNegotiatedCharges
    /// </summary>
    [DataContract]
    public class PackageResultsNegotiatedCharges
    {
    }
}

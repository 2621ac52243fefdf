using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// PackageResultsRateModifier
    /// </summary>
    [DataContract]
    public class PackageResultsRateModifier
    {
    }
}

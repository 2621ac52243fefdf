using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// PackageResultsServiceOptionsCharges
    /// </summary>
    [DataContract]
    public class PackageResultsServiceOptionsCharges
    {
    }
}

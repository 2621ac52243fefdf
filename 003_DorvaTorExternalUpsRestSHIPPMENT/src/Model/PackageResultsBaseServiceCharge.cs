using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// PackageResultsBaseServiceCharge
    /// </summary>
    [DataContract]
    public class PackageResultsBaseServiceCharge
    {
    }
}

using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// PackageResultsAccessorial
    /// </summary>
    [DataContract]
    public class PackageResultsAccessorial
    {
    }
}

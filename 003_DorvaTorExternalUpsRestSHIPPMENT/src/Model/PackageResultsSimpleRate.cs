using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// PackageResultsSimpleRate
    /// </summary>
    [DataContract]
    public class PackageResultsSimpleRate
    {
    }
}

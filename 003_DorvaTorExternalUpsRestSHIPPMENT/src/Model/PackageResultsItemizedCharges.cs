using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// PackageResultsItemizedCharges
    /// </summary>
    [DataContract]
    public class PackageResultsItemizedCharges
    {
    }
}

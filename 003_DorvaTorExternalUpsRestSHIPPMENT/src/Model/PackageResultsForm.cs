using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// PackageResultsForm
    /// </summary>
    [DataContract]
    public class PackageResultsForm
    {
    }
}

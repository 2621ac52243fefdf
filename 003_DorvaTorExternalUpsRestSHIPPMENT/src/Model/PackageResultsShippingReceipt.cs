using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// PackageResultsShippingReceipt
    /// </summary>
    [DataContract]
    public class PackageResultsShippingReceipt
    {
    }
}

using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// ProductEEIInformation
    /// </summary>
    [DataContract]
    public class ProductEEIInformation
    {
    }
}

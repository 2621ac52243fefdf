using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// ProductExcludeFromForm
    /// </summary>
    [DataContract]
    public class ProductExcludeFromForm
    {
    }
}

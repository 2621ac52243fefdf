using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// ProductPackingListInfo
    /// </summary>
    [DataContract]
    public class ProductPackingListInfo
    {
    }
}

using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// ProductNetCostDateRange
    /// </summary>
    [DataContract]
    public class ProductNetCostDateRange
    {
    }
}

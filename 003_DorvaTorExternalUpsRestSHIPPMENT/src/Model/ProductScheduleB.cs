using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// ProductScheduleB
    /// </summary>
    [DataContract]
    public class ProductScheduleB
    {
    }
}

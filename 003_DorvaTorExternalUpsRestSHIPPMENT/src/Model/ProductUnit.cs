using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// ProductUnit
    /// </summary>
    [DataContract]
    public class ProductUnit
    {
    }
}

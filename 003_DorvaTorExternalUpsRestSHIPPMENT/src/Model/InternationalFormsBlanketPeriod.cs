using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// InternationalFormsBlanketPeriod
    /// </summary>
    [DataContract]
    public class InternationalFormsBlanketPeriod
    {
    }
}

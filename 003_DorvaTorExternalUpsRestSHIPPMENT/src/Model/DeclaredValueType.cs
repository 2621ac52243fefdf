using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// DeclaredValueType
    /// </summary>
    [DataContract]
    public class DeclaredValueType
    {
    }
}

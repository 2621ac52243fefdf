using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// CN22FormCN22Content
    /// </summary>
    [DataContract]
    public class CN22FormCN22Content
    {
    }
}

using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// ResponseTransactionReference
    /// </summary>
    [DataContract]
    public class ResponseTransactionReference
    {
    }
}

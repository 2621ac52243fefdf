using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// ContactsSoldTo
    /// </summary>
    [DataContract]
    public class ContactsSoldTo
    {
    }
}

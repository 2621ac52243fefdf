using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// ContactsIntermediateConsignee
    /// </summary>
    [DataContract]
    public class ContactsIntermediateConsignee
    {
    }
}

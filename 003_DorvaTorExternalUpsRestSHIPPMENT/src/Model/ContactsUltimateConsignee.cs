using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// ContactsUltimateConsignee
    /// </summary>
    [DataContract]
    public class ContactsUltimateConsignee
    {
    }
}

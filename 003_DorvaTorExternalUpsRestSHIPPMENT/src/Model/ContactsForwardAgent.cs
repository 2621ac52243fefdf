using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// ContactsForwardAgent
    /// </summary>
    [DataContract]
    public class ContactsForwardAgent
    {
    }
}

using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// ContactsProducer
    /// </summary>
    [DataContract]
    public class ContactsProducer
    {
    }
}

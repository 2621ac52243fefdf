using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// NotificationVoiceMessage
    /// </summary>
    [DataContract]
    public class NotificationVoiceMessage
    {
    }
}

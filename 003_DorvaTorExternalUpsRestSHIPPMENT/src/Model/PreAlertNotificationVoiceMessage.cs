using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// PreAlertNotificationVoiceMessage
    /// </summary>
    [DataContract]
    public class PreAlertNotificationVoiceMessage
    {
    }
}

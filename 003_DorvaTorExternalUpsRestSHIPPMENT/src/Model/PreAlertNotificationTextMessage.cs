using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// PreAlertNotificationTextMessage
    /// </summary>
    [DataContract]
    public class PreAlertNotificationTextMessage
    {
    }
}

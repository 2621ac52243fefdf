using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// PreAlertNotificationEMailMessage
    /// </summary>
    [DataContract]
    public class PreAlertNotificationEMailMessage
    {
    }
}

using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// PreAlertNotificationLocale
    /// </summary>
    [DataContract]
    public class PreAlertNotificationLocale
    {
    }
}

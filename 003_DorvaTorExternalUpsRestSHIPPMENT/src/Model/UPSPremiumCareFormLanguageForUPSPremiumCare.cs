using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// UPSPremiumCareFormLanguageForUPSPremiumCare
    /// </summary>
    [DataContract]
    public class UPSPremiumCareFormLanguageForUPSPremiumCare
    {
    }
}

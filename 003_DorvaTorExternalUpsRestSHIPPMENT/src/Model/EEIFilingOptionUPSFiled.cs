using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// EEIFilingOptionUPSFiled
    /// </summary>
    [DataContract]
    public class EEIFilingOptionUPSFiled
    {
    }
}

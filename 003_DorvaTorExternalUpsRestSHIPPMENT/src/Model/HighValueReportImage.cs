using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// HighValueReportImage
    /// </summary>
    [DataContract]
    public class HighValueReportImage
    {
    }
}

using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// EEIFilingOptionShipperFiled
    /// </summary>
    [DataContract]
    public class EEIFilingOptionShipperFiled
    {
    }
}

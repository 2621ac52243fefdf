using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// ControlLogReceiptImageFormat
    /// </summary>
    [DataContract]
    public class ControlLogReceiptImageFormat
    {
    }
}

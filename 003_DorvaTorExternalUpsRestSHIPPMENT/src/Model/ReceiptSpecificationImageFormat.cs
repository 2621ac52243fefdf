using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// ReceiptSpecificationImageFormat
    /// </summary>
    [DataContract]
    public class ReceiptSpecificationImageFormat
    {
    }
}

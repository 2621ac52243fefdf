using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// LabelSpecificationInstruction
    /// </summary>
    [DataContract]
    public class LabelSpecificationInstruction
    {
    }
}

using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// CODTurnInPageImage
    /// </summary>
    [DataContract]
    public class CODTurnInPageImage
    {
    }
}

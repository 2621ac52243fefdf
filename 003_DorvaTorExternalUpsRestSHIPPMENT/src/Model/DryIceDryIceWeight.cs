using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// DryIceDryIceWeight
    /// </summary>
    [DataContract]
    public class DryIceDryIceWeight
    {
    }
}

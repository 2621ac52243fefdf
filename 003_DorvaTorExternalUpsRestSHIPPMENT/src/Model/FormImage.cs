using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// FormImage
    /// </summary>
    [DataContract]
    public class FormImage
    {
    }
}

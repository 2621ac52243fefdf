using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// ProductProductWeight
    /// </summary>
    [DataContract]
    public class ProductProductWeight
    {
    }
}

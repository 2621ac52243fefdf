using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// ShipmentInvoiceLineTotal
    /// </summary>
    [DataContract]
    public class ShipmentInvoiceLineTotal
    {
    }
}

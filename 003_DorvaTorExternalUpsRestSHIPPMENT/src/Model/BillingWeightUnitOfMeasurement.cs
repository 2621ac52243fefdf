using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// BillingWeightUnitOfMeasurement
    /// </summary>
    [DataContract]
    public class BillingWeightUnitOfMeasurement
    {
    }
}

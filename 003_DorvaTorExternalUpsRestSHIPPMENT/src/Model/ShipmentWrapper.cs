using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// Top-level body of a shipment request, sent as JSON
    /// </summary>
    [DataContract]
    public class ShipmentWrapper
    {
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }
    }
}

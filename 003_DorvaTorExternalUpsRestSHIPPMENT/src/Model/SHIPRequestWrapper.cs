using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// SHIPRequestWrapper
    /// </summary>
    [DataContract]
    public class SHIPRequestWrapper : ShipmentWrapper
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SHIPRequestWrapper" /> class.
        /// </summary>
        /// <param name="shipmentRequest">ShipmentRequest.</param>
        public SHIPRequestWrapper(ShipmentRequest shipmentRequest = default(ShipmentRequest))
        {
            this.ShipmentRequest = shipmentRequest;
        }

        /// <summary>
        /// Gets or Sets ShipmentRequest
        /// </summary>
        [DataMember(Name="ShipmentRequest", EmitDefaultValue=false)]
        public ShipmentRequest ShipmentRequest { get; set; }
    }
}

using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// SHIPResponseWrapper
    /// </summary>
    [DataContract]
    public class SHIPResponseWrapper
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SHIPResponseWrapper" /> class.
        /// </summary>
        /// <param name="shipmentResponse">ShipmentResponse.</param>
        public SHIPResponseWrapper(ShipmentResponse shipmentResponse = default(ShipmentResponse))
        {
            this.ShipmentResponse = shipmentResponse;
        }

        /// <summary>
        /// Gets or Sets ShipmentResponse
        /// </summary>
        [DataMember(Name="ShipmentResponse", EmitDefaultValue=false)]
        public ShipmentResponse ShipmentResponse { get; set; }
    }
}

using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// VOIDSHIPMENTResponseWrapper
    /// </summary>
    [DataContract]
    public class VOIDSHIPMENTResponseWrapper
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VOIDSHIPMENTResponseWrapper" /> class.
        /// </summary>
        /// <param name="voidShipmentResponse">VoidShipmentResponse.</param>
        public VOIDSHIPMENTResponseWrapper(VoidShipmentResponse voidShipmentResponse = default(VoidShipmentResponse))
        {
            this.VoidShipmentResponse = voidShipmentResponse;
        }

        /// <summary>
        /// Gets or Sets VoidShipmentResponse
        /// </summary>
        [DataMember(Name="VoidShipmentResponse", EmitDefaultValue=false)]
        public VoidShipmentResponse VoidShipmentResponse { get; set; }
    }
}

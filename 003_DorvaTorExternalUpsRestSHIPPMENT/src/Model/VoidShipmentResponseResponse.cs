using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// VoidShipmentResponseResponse
    /// </summary>
    [DataContract]
    public class VoidShipmentResponseResponse
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VoidShipmentResponseResponse" /> class.
        /// </summary>
        /// <param name="responseStatus">ResponseStatus.</param>
        public VoidShipmentResponseResponse(ResponseResponseStatus responseStatus = default(ResponseResponseStatus))
        {
            this.ResponseStatus = responseStatus;
        }

        /// <summary>
        /// Gets or Sets ResponseStatus
        /// </summary>
        [DataMember(Name="ResponseStatus", EmitDefaultValue=false)]
        public ResponseResponseStatus ResponseStatus { get; set; }
    }
}

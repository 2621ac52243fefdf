using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// LabelRecoveryResponseResponse
    /// </summary>
    [DataContract]
    public class LabelRecoveryResponseResponse
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LabelRecoveryResponseResponse" /> class.
        /// </summary>
        /// <param name="responseStatus">ResponseStatus.</param>
        public LabelRecoveryResponseResponse(ResponseResponseStatus responseStatus = default(ResponseResponseStatus))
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

using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// LabelRecoveryRequest
    /// </summary>
    [DataContract]
    public class LabelRecoveryRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LabelRecoveryRequest" /> class.
        /// </summary>
        /// <param name="request">Request.</param>
        public LabelRecoveryRequest(LabelRecoveryRequestRequest request = default(LabelRecoveryRequestRequest))
        {
            this.Request = request;
        }

        /// <summary>
        /// Gets or Sets Request
        /// </summary>
        [DataMember(Name="Request", EmitDefaultValue=false)]
        public LabelRecoveryRequestRequest Request { get; set; }

        /// <summary>
        /// Gets or Sets LabelSpecification
        /// </summary>
        [DataMember(Name="LabelSpecification", EmitDefaultValue=false)]
        public LabelRecoveryRequestLabelSpecification LabelSpecification { get; set; }

        /// <summary>
        /// Gets or Sets TrackingNumber
        /// </summary>
        [DataMember(Name="TrackingNumber", EmitDefaultValue=false)]
        public string TrackingNumber { get; set; }
    }
}

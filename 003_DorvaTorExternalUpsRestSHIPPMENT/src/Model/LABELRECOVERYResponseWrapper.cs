using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// LABELRECOVERYResponseWrapper
    /// </summary>
    [DataContract]
    public class LABELRECOVERYResponseWrapper
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LABELRECOVERYResponseWrapper" /> class.
        /// </summary>
        /// <param name="labelRecoveryResponse">LabelRecoveryResponse.</param>
        public LABELRECOVERYResponseWrapper(LabelRecoveryResponse labelRecoveryResponse = default(LabelRecoveryResponse))
        {
            this.LabelRecoveryResponse = labelRecoveryResponse;
        }

        /// <summary>
        /// Gets or Sets LabelRecoveryResponse
        /// </summary>
        [DataMember(Name="LabelRecoveryResponse", EmitDefaultValue=false)]
        public LabelRecoveryResponse LabelRecoveryResponse { get; set; }
    }
}

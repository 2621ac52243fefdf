using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// LabelRecoveryRequestRequest
    /// </summary>
    [DataContract]
    public class LabelRecoveryRequestRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LabelRecoveryRequestRequest" /> class.
        /// </summary>
        /// <param name="subVersion">SubVersion.</param>
        /// <param name="requestOption">RequestOption.</param>
        public LabelRecoveryRequestRequest(string subVersion = default(string), string requestOption = default(string))
        {
            this.SubVersion = subVersion;
            this.RequestOption = requestOption;
        }

        /// <summary>
        /// Gets or Sets SubVersion
        /// </summary>
        [DataMember(Name="SubVersion", EmitDefaultValue=false)]
        public string SubVersion { get; set; }

        /// <summary>
        /// Gets or Sets RequestOption
        /// </summary>
        [DataMember(Name="RequestOption", EmitDefaultValue=false)]
        public string RequestOption { get; set; }
    }
}

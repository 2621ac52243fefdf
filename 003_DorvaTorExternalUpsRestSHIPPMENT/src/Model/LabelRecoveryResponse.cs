using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// LabelRecoveryResponse
    /// </summary>
    [DataContract]
    public class LabelRecoveryResponse
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LabelRecoveryResponse" /> class.
        /// </summary>
        /// <param name="response">Response.</param>
        /// <param name="labelResults">LabelResults.</param>
        public LabelRecoveryResponse(LabelRecoveryResponseResponse response = default(LabelRecoveryResponseResponse), List<LabelRecoveryResponseLabelResults> labelResults = default(List<LabelRecoveryResponseLabelResults>))
        {
            this.Response = response;
            this.LabelResults = labelResults;
        }

        /// <summary>
        /// Gets or Sets Response
        /// </summary>
        [DataMember(Name="Response", EmitDefaultValue=false)]
        public LabelRecoveryResponseResponse Response { get; set; }

        /// <summary>
        /// Gets or Sets LabelResults
        /// </summary>
        [DataMember(Name="LabelResults", EmitDefaultValue=false)]
        public List<LabelRecoveryResponseLabelResults> LabelResults { get; set; }
    }
}

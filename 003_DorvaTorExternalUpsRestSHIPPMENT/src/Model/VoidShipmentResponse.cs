using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// VoidShipmentResponse
    /// </summary>
    [DataContract]
    public class VoidShipmentResponse
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VoidShipmentResponse" /> class.
        /// </summary>
        /// <param name="response">Response.</param>
        /// <param name="summaryResult">SummaryResult.</param>
        public VoidShipmentResponse(VoidShipmentResponseResponse response = default(VoidShipmentResponseResponse), VoidShipmentResponseSummaryResult summaryResult = default(VoidShipmentResponseSummaryResult))
        {
            this.Response = response;
            this.SummaryResult = summaryResult;
        }

        /// <summary>
        /// Gets or Sets Response
        /// </summary>
        [DataMember(Name="Response", EmitDefaultValue=false)]
        public VoidShipmentResponseResponse Response { get; set; }

        /// <summary>
        /// Gets or Sets SummaryResult
        /// </summary>
        [DataMember(Name="SummaryResult", EmitDefaultValue=false)]
        public VoidShipmentResponseSummaryResult SummaryResult { get; set; }
    }
}

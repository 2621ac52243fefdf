using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// VoidShipmentResponseSummaryResult
    /// </summary>
    [DataContract]
    public class VoidShipmentResponseSummaryResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VoidShipmentResponseSummaryResult" /> class.
        /// </summary>
        /// <param name="status">Status.</param>
        public VoidShipmentResponseSummaryResult(SummaryResultStatus status = default(SummaryResultStatus))
        {
            this.Status = status;
        }

        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [DataMember(Name="Status", EmitDefaultValue=false)]
        public SummaryResultStatus Status { get; set; }
    }
}

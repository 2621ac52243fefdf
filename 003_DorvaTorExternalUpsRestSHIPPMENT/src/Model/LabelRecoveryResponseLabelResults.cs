using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// LabelRecoveryResponseLabelResults
    /// </summary>
    [DataContract]
    public class LabelRecoveryResponseLabelResults
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LabelRecoveryResponseLabelResults" /> class.
        /// </summary>
        /// <param name="trackingNumber">TrackingNumber.</param>
        /// <param name="labelImage">LabelImage.</param>
        public LabelRecoveryResponseLabelResults(string trackingNumber = default(string), LabelResultsLabelImage labelImage = default(LabelResultsLabelImage))
        {
            this.TrackingNumber = trackingNumber;
            this.LabelImage = labelImage;
        }

        /// <summary>
        /// Gets or Sets TrackingNumber
        /// </summary>
        [DataMember(Name="TrackingNumber", EmitDefaultValue=false)]
        public string TrackingNumber { get; set; }

        /// <summary>
        /// Gets or Sets LabelImage
        /// </summary>
        [DataMember(Name="LabelImage", EmitDefaultValue=false)]
        public LabelResultsLabelImage LabelImage { get; set; }
    }
}

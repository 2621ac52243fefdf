using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// LabelRecoveryRequestLabelSpecification
    /// </summary>
    [DataContract]
    public class LabelRecoveryRequestLabelSpecification
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LabelRecoveryRequestLabelSpecification" /> class.
        /// </summary>
        /// <param name="labelImageFormat">LabelImageFormat.</param>
        /// <param name="hTTPUserAgent">HTTPUserAgent.</param>
        /// <param name="labelStockSize">LabelStockSize.</param>
        public LabelRecoveryRequestLabelSpecification(LabelSpecificationLabelImageFormat labelImageFormat = default(LabelSpecificationLabelImageFormat), string hTTPUserAgent = default(string), LabelSpecificationLabelStockSize labelStockSize = default(LabelSpecificationLabelStockSize))
        {
            this.LabelImageFormat = labelImageFormat;
            this.HTTPUserAgent = hTTPUserAgent;
            this.LabelStockSize = labelStockSize;
        }

        /// <summary>
        /// Gets or Sets LabelImageFormat
        /// </summary>
        [DataMember(Name="LabelImageFormat", EmitDefaultValue=false)]
        public LabelSpecificationLabelImageFormat LabelImageFormat { get; set; }

        /// <summary>
        /// Gets or Sets HTTPUserAgent
        /// </summary>
        [DataMember(Name="HTTPUserAgent", EmitDefaultValue=false)]
        public string HTTPUserAgent { get; set; }

        /// <summary>
        /// Gets or Sets LabelStockSize
        /// </summary>
        [DataMember(Name="LabelStockSize", EmitDefaultValue=false)]
        public LabelSpecificationLabelStockSize LabelStockSize { get; set; }
    }
}

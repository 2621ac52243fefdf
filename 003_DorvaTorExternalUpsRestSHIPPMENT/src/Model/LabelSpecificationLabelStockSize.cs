using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// LabelSpecificationLabelStockSize
    /// </summary>
    [DataContract]
    public class LabelSpecificationLabelStockSize
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LabelSpecificationLabelStockSize" /> class.
        /// </summary>
        /// <param name="height">Height.</param>
        /// <param name="width">Width.</param>
        public LabelSpecificationLabelStockSize(string height = default(string), string width = default(string))
        {
            this.Height = height;
            this.Width = width;
        }

        /// <summary>
        /// Gets or Sets Height
        /// </summary>
        [DataMember(Name="Height", EmitDefaultValue=false)]
        public string Height { get; set; }

        /// <summary>
        /// Gets or Sets Width
        /// </summary>
        [DataMember(Name="Width", EmitDefaultValue=false)]
        public string Width { get; set; }
    }
}

using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// LabelResultsLabelImage
    /// </summary>
    [DataContract]
    public class LabelResultsLabelImage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LabelResultsLabelImage" /> class.
        /// </summary>
        /// <param name="labelImageFormat">LabelImageFormat.</param>
        /// <param name="graphicImage">GraphicImage.</param>
        public LabelResultsLabelImage(LabelImageLabelImageFormat labelImageFormat = default(LabelImageLabelImageFormat), string graphicImage = default(string))
        {
            this.LabelImageFormat = labelImageFormat;
            this.GraphicImage = graphicImage;
        }

        /// <summary>
        /// Gets or Sets LabelImageFormat
        /// </summary>
        [DataMember(Name="LabelImageFormat", EmitDefaultValue=false)]
        public LabelImageLabelImageFormat LabelImageFormat { get; set; }

        /// <summary>
        /// Gets or Sets GraphicImage
        /// </summary>
        [DataMember(Name="GraphicImage", EmitDefaultValue=false)]
        public string GraphicImage { get; set; }
    }
}

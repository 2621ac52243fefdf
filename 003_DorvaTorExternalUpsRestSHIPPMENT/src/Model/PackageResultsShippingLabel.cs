using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// PackageResultsShippingLabel
    /// </summary>
    [DataContract]
    public class PackageResultsShippingLabel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PackageResultsShippingLabel" /> class.
        /// </summary>
        /// <param name="imageFormat">ImageFormat.</param>
        /// <param name="graphicImage">GraphicImage.</param>
        public PackageResultsShippingLabel(ShippingLabelImageFormat imageFormat = default(ShippingLabelImageFormat), string graphicImage = default(string))
        {
            this.ImageFormat = imageFormat;
            this.GraphicImage = graphicImage;
        }

        /// <summary>
        /// Gets or Sets ImageFormat
        /// </summary>
        [DataMember(Name="ImageFormat", EmitDefaultValue=false)]
        public ShippingLabelImageFormat ImageFormat { get; set; }

        /// <summary>
        /// Gets or Sets GraphicImage
        /// </summary>
        [DataMember(Name="GraphicImage", EmitDefaultValue=false)]
        public string GraphicImage { get; set; }
    }
}

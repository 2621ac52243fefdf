using System.Linq;
using System.Text;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// Printed Receipt Info
    /// </summary>
    [DataContract]
    public class ShipmentResultsControlLogReceipt : IEquatable<ShipmentResultsControlLogReceipt>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShipmentResultsControlLogReceipt" /> class.
        /// </summary>
        /// <param name="imageFormat">imageFormat (required).</param>
        /// <param name="graphicImage">graphicImage (required).</param>
        public ShipmentResultsControlLogReceipt(ControlLogReceiptImageFormat imageFormat = null, string graphicImage = null)
        {
            // to ensure "imageFormat" is required (not null)
            if (imageFormat == null)
            {
                // The format is checked first, so when both are missing only the format error is
                // reported.
                throw new InvalidDataException("imageFormat is a required property for ShipmentResultsControlLogReceipt and cannot be null");
            }
            else
            {
                this.ImageFormat = imageFormat;
            }
            // to ensure "graphicImage" is required (not null)
            if (graphicImage == null)
            {
                throw new InvalidDataException("graphicImage is a required property for ShipmentResultsControlLogReceipt and cannot be null");
            }
            else
            {
                // The image text is kept as given and is not decoded. Only null is refused, so an
                // empty string is accepted.
                this.GraphicImage = graphicImage;
            }
        }
        
        /// <summary>
        /// Gets or Sets ImageFormat
        /// </summary>
        [DataMember(Name="ImageFormat", EmitDefaultValue=false)]
        public ControlLogReceiptImageFormat ImageFormat { get; set; }

        /// <summary>
        /// Gets or Sets GraphicImage
        /// </summary>
        [DataMember(Name="GraphicImage", EmitDefaultValue=false)]
        public string GraphicImage { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class ShipmentResultsControlLogReceipt {\n");
            sb.Append("  ImageFormat: ").Append(ImageFormat).Append("\n");
            // The whole image text is written into the dump, so the output can be very long.
            sb.Append("  GraphicImage: ").Append(GraphicImage).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as ShipmentResultsControlLogReceipt);
        }

        /// <summary>
        /// Returns true if ShipmentResultsControlLogReceipt instances are equal
        /// </summary>
        /// <param name="input">Instance of ShipmentResultsControlLogReceipt to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ShipmentResultsControlLogReceipt input)
        {
            if (input == null)
                return false;

            // The image text is compared by ordinal, so any difference in encoding or line breaks
            // makes two receipts unequal.
            return 
                (
                    this.ImageFormat == input.ImageFormat ||
                    (this.ImageFormat != null &&
                     this.ImageFormat.Equals(input.ImageFormat))
                ) && 
                (
                    this.GraphicImage == input.GraphicImage ||
                    (this.GraphicImage != null &&
                     this.GraphicImage.Equals(input.GraphicImage))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            unchecked // Overflow is fine, just wrap
            {
                int hashCode = 41;
                if (this.ImageFormat != null)
                    hashCode = hashCode * 59 + this.ImageFormat.GetHashCode();
                if (this.GraphicImage != null)
                    hashCode = hashCode * 59 + this.GraphicImage.GetHashCode();
                return hashCode;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No validation rules are declared, so validation always succeeds.
            yield break;
        }
    }
}

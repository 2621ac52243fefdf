using System;
using System.Linq;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using SwaggerDateConverter = DorvaTor.External.UpsRest.SHIPPMENT.Client.SwaggerDateConverter;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model {
    /// <summary>
    /// ShipmentRequestReceiptSpecification
    /// </summary>
    [DataContract]
    public class ShipmentRequestReceiptSpecification : IEquatable<ShipmentRequestReceiptSpecification>, IValidatableObject {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShipmentRequestReceiptSpecification" /> class.
        /// </summary>
        /// <param name="imageFormat">imageFormat (required).</param>
        public ShipmentRequestReceiptSpecification(ReceiptSpecificationImageFormat imageFormat = default(ReceiptSpecificationImageFormat))
        {
            // to ensure "imageFormat" is required (not null)
            if (imageFormat == null)
            {
                // Without an image format the receipt request cannot be built, so an instance made
                // through this constructor always starts with one set.
                throw new InvalidDataException("imageFormat is a required property for ShipmentRequestReceiptSpecification and cannot be null");
            }
            else
            {
                // The public setter can later replace this with null, which the constructor check
                // does not prevent.
                this.ImageFormat = imageFormat;
            }
        }

        /// <summary>
        /// Gets or Sets ImageFormat
        /// </summary>
        [DataMember(Name="ImageFormat", EmitDefaultValue=false)]
        public ReceiptSpecificationImageFormat ImageFormat { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()  {
            var sb = new StringBuilder();
            sb.Append("class ShipmentRequestReceiptSpecification {\n");
            sb.Append("  ImageFormat: ").Append(ImageFormat).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson() {
            // Indented output is for reading; the member names come from the DataMember attributes
            // on the properties.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input) {
            return this.Equals(input as ShipmentRequestReceiptSpecification);
        }

        /// <summary>
        /// Returns true if ShipmentRequestReceiptSpecification instances are equal
        /// </summary>
        /// <param name="input">Instance of ShipmentRequestReceiptSpecification to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ShipmentRequestReceiptSpecification input) {
            if (input == null)
                return false;

            // Two instances are equal when both formats are null, the same reference, or Equals on
            // the first one matches.
            return 
                (
                    this.ImageFormat == input.ImageFormat ||
                    (this.ImageFormat != null &&
                    this.ImageFormat.Equals(input.ImageFormat))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode() {
            unchecked // Overflow is fine, just wrap
            {
                // With a null format the result is the seed, 41; otherwise it is 41 * 59 plus the
                // format's hash, wrapping on overflow.
                int hashCode = 41;
                if (this.ImageFormat != null)
                    hashCode = hashCode * 59 + this.ImageFormat.GetHashCode();
                return hashCode;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Returns no validation errors; the only enforced rule is the null check at
            // construction.
            yield break;
        }
    }
}

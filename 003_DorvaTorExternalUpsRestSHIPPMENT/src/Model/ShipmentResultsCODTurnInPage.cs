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
    /// COD turn-in page display, if applicable
    /// </summary>
    [DataContract]
    public class ShipmentResultsCODTurnInPage : IEquatable<ShipmentResultsCODTurnInPage>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShipmentResultsCODTurnInPage" /> class.
        /// </summary>
        /// <param name="image">image (required).</param>
        public ShipmentResultsCODTurnInPage(CODTurnInPageImage image = null)
        {
            // to ensure "image" is required (not null)
            if (image == null)
            {
                // Passing no image, or null, throws InvalidDataException, so a turn-in page is
                // never built empty.
                throw new InvalidDataException("image is a required property for ShipmentResultsCODTurnInPage and cannot be null");
            }
            else
            {
                this.Image = image;
            }
        }
        
        /// <summary>
        /// Gets or Sets Image
        /// </summary>
        [DataMember(Name="Image", EmitDefaultValue=false)]
        public CODTurnInPageImage Image { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class ShipmentResultsCODTurnInPage {\n");
            sb.Append("  Image: ").Append(Image).Append("\n");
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
            return this.Equals(input as ShipmentResultsCODTurnInPage);
        }

        /// <summary>
        /// Returns true if ShipmentResultsCODTurnInPage instances are equal
        /// </summary>
        /// <param name="input">Instance of ShipmentResultsCODTurnInPage to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ShipmentResultsCODTurnInPage input)
        {
            if (input == null)
                return false;

            // Equality depends only on Image, so two pages with equal images are equal.
            return 
                (
                    this.Image == input.Image ||
                    (this.Image != null &&
                     this.Image.Equals(input.Image))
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
                // With Image null the hash is 41; otherwise it is 41 * 59 + imageHash, which is
                // 2419 + imageHash.
                int hashCode = 41;
                if (this.Image != null)
                    hashCode = hashCode * 59 + this.Image.GetHashCode();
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
            // No validation rules are declared, so even an Image set to null through the setter
            // passes.
            yield break;
        }
    }
}

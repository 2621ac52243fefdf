using System;
using System.Linq;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{ 
    /// <summary>
    /// High Value Reports which typically require customer action to print and prepare prior to shipping. The inclusion of this object is dependent upon whether or not 1)Request/Option is equal to \&quot;nonvalidatePackage\&quot; or \&quot;validatePackage\&quot; and 2) HighValueReport flag on the package is set to true. 
    /// </summary>
    [DataContract]
    public class ShipmentResultsHighValueReport :  IEquatable<ShipmentResultsHighValueReport>, IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="ShipmentResultsHighValueReport" /> class.
        /// </summary>
        /// <param name="image">Image (required).</param>
        public ShipmentResultsHighValueReport(HighValueReportImage image = default(HighValueReportImage))
        {
            // to ensure "image" is required (not null)
            if (image == null) 
            {
                // Image is the only member and is required; construction fails without it.
                throw new InvalidDataException("image is a required property for ShipmentResultsHighValueReport and cannot be null");
            }
            else
            {
                // The setter stays public, so Image can still be set to null later; Equals and
                // GetHashCode handle that case.
                this.Image = image;
            }
        }
        
        /// <summary>
        /// Gets or Sets Image
        /// </summary>
        [DataMember(Name="Image", EmitDefaultValue=false)]
        public HighValueReportImage Image { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class ShipmentResultsHighValueReport {\n");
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
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as ShipmentResultsHighValueReport);
        }

        /// <summary>
        /// Returns true if ShipmentResultsHighValueReport instances are equal
        /// </summary>
        /// <param name="input">Instance of ShipmentResultsHighValueReport to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ShipmentResultsHighValueReport input)
        {
            if (input == null)
                return false;

            // With a single member, equality depends only on Image's own Equals.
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
                int hashCode = 41;
                // A null Image leaves the hash at 41.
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
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No validation rules; the call always yields no results.
            yield break;
        }
    }

}

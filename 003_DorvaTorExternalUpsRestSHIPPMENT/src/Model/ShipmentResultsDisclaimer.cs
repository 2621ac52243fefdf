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
    /// Disclaimer message
    /// </summary>
    [DataContract]
    public class ShipmentResultsDisclaimer : IEquatable<ShipmentResultsDisclaimer>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShipmentResultsDisclaimer" /> class.
        /// </summary>
        /// <param name="code">code (required).</param>
        /// <param name="description">description (required).</param>
        public ShipmentResultsDisclaimer(string code = null, string description = null)
        {
            // to ensure "code" is required (not null)
            if (code == null)
            {
                // The code is checked before the description, so when both are null only the code
                // error is reported.
                throw new InvalidDataException("code is a required property for ShipmentResultsDisclaimer and cannot be null");
            }
            else
            {
                this.Code = code;
            }
            // to ensure "description" is required (not null)
            if (description == null)
            {
                throw new InvalidDataException("description is a required property for ShipmentResultsDisclaimer and cannot be null");
            }
            else
            {
                // Only null is rejected, so empty text is accepted for either field.
                this.Description = description;
            }
        }
        
        /// <summary>
        /// Gets or Sets Code
        /// </summary>
        [DataMember(Name="Code", EmitDefaultValue=false)]
        public string Code { get; set; }

        /// <summary>
        /// Gets or Sets Description
        /// </summary>
        [DataMember(Name="Description", EmitDefaultValue=false)]
        public string Description { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class ShipmentResultsDisclaimer {\n");
            sb.Append("  Code: ").Append(Code).Append("\n");
            sb.Append("  Description: ").Append(Description).Append("\n");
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
            return this.Equals(input as ShipmentResultsDisclaimer);
        }

        /// <summary>
        /// Returns true if ShipmentResultsDisclaimer instances are equal
        /// </summary>
        /// <param name="input">Instance of ShipmentResultsDisclaimer to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ShipmentResultsDisclaimer input)
        {
            if (input == null)
                return false;

            // Two disclaimers are equal only when both the code and the description match exactly,
            // with case counted. This equality is what SequenceEqual uses for the results'
            // Disclaimer list.
            return 
                (
                    this.Code == input.Code ||
                    (this.Code != null &&
                     this.Code.Equals(input.Code))
                ) && 
                (
                    this.Description == input.Description ||
                    (this.Description != null &&
                     this.Description.Equals(input.Description))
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
                // For code c and description d the hash is (41 * 59 + hash(c)) * 59 + hash(d),
                // wrapping on overflow. Swapping the two texts gives a different hash.
                int hashCode = 41;
                if (this.Code != null)
                    hashCode = hashCode * 59 + this.Code.GetHashCode();
                if (this.Description != null)
                    hashCode = hashCode * 59 + this.Description.GetHashCode();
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

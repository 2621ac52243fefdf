namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.IO;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Text;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// The container for the definition of Other Charges.
    /// </summary>
    [DataContract]
    public class InternationalFormsOtherCharges : IEquatable<InternationalFormsOtherCharges>, IValidatableObject
    {
        /// <summary>
        /// Both arguments are required. monetaryValue is checked first, so if both are null the
        /// exception names monetaryValue. Empty strings pass the checks.
        /// </summary>
        public InternationalFormsOtherCharges(string monetaryValue = default(string), string description = default(string))
        {
            // to ensure "monetaryValue" is required (not null)
            if (monetaryValue == null)
            {   
                throw new InvalidDataException("monetaryValue is a required property for InternationalFormsOtherCharges and cannot be null");
            }
            else
            {
                this.MonetaryValue = monetaryValue;
            }
            // to ensure "description" is required (not null)
            if (description == null)
            {   
                throw new InvalidDataException("description is a required property for InternationalFormsOtherCharges and cannot be null");
            }
            else
            {
                // Description is set only after both checks have passed.
                this.Description = description;
            }
        }
        
        /// <summary>
        /// Gets or Sets MonetaryValue
        /// </summary>
        [DataMember(Name = "MonetaryValue", EmitDefaultValue = false)]
        public string MonetaryValue { get; set; }

        /// <summary>
        /// Gets or Sets Description
        /// </summary>
        [DataMember(Name = "Description", EmitDefaultValue = false)]
        public string Description { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class InternationalFormsOtherCharges {\n");
            sb.Append("  MonetaryValue: ").Append(MonetaryValue).Append("\n");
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
            // Null members are omitted from the JSON because EmitDefaultValue is false.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null argument or one of another type results in false.
            return this.Equals(input as InternationalFormsOtherCharges);
        }

        /// <summary>
        /// Returns true if InternationalFormsOtherCharges instances are equal
        /// </summary>
        /// <param name="input">Instance of InternationalFormsOtherCharges to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(InternationalFormsOtherCharges input)
        {
            if (input == null)
                return false;

            // Both the amount and the description must match by ordinal, case-sensitive string
            // comparison.
            return 
                (
                    this.MonetaryValue == input.MonetaryValue ||
                    (this.MonetaryValue != null &&
                    this.MonetaryValue.Equals(input.MonetaryValue))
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
            // Unchecked lets the hash wrap on overflow instead of throwing.
            unchecked // Overflow is fine, just wrap
            {
                // With both members set, the hash is (2419 + hm)*59 + hd, where hm and hd are the
                // hashes of the amount and the description. With both members null, it stays 41.
                int hashCode = 41;
                if (this.MonetaryValue != null)
                    hashCode = hashCode * 59 + this.MonetaryValue.GetHashCode();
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
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Yields nothing, so this type never reports a validation error.
            yield break;
        }
    }
}

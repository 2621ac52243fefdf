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
    /// The container for the definition of Freight Charges.
    /// </summary>
    [DataContract]
    public class InternationalFormsFreightCharges : IEquatable<InternationalFormsFreightCharges>, IValidatableObject
    {
        /// <summary>
        /// MonetaryValue is required. A null argument throws InvalidDataException, while an empty
        /// string is accepted.
        /// </summary>
        public InternationalFormsFreightCharges(string monetaryValue = default(string))
        {
            // to ensure "monetaryValue" is required (not null)
            if (monetaryValue == null)
            {   
                throw new InvalidDataException("monetaryValue is a required property for InternationalFormsFreightCharges and cannot be null");
            }
            else
            {
                // The amount is kept as text and is not parsed or range-checked here.
                this.MonetaryValue = monetaryValue;
            }
        }
        
        /// <summary>
        /// Gets or Sets MonetaryValue
        /// </summary>
        [DataMember(Name = "MonetaryValue", EmitDefaultValue = false)]
        public string MonetaryValue { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class InternationalFormsFreightCharges {\n");
            sb.Append("  MonetaryValue: ").Append(MonetaryValue).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
        
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Written under the name MonetaryValue. A null amount is omitted from the JSON.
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
            return this.Equals(input as InternationalFormsFreightCharges);
        }

        /// <summary>
        /// Returns true if InternationalFormsFreightCharges instances are equal
        /// </summary>
        /// <param name="input">Instance of InternationalFormsFreightCharges to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(InternationalFormsFreightCharges input)
        {
            if (input == null)
                return false;

            // Compares the two strings ordinally, so amounts with the same numeric value but
            // different text do not match.
            return 
                (
                    this.MonetaryValue == input.MonetaryValue ||
                    (this.MonetaryValue != null &&
                    this.MonetaryValue.Equals(input.MonetaryValue))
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
                // A null amount gives a hash of 41. Otherwise the hash is 2419 plus the string's
                // hash.
                int hashCode = 41;
                if (this.MonetaryValue != null)
                    hashCode = hashCode * 59 + this.MonetaryValue.GetHashCode();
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

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;


namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{ 
    /// <summary>
    /// Used to specify details regarding Package Delivery Confirmation.
    /// </summary>
    [DataContract]
    public class PackageServiceOptionsDeliveryConfirmation :  IEquatable<PackageServiceOptionsDeliveryConfirmation>, IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="PackageServiceOptionsDeliveryConfirmation" /> class.
        /// </summary>
        /// <param name="dCISType">Delivery Confirmation Service Type. Type &#x3D; 1 - Delivery Confirmation. Type &#x3D; 2 - Delivery Confirmation Signature Required. Type  3 - Delivery Confirmation Adult Signature Required (required).</param>
        /// <param name="dCISNumber">DCISNumber.</param>

        public PackageServiceOptionsDeliveryConfirmation(string dCISType = default(string), string dCISNumber = default(string))
        {
            // to ensure "dCISType" is required (not null)
            if (dCISType == null) {
                // Only null is rejected; an empty string or a type code outside 1-3 is stored as
                // given. Json.NET deserialising through this constructor also ends here when
                // "DCISType" is absent.
                throw new InvalidDataException("dCISType is a required property for PackageServiceOptionsDeliveryConfirmation and cannot be null");
            } else {
                // The required check holds only here: the setter can later store null without
                // complaint.
                this.DCISType = dCISType;
            }
            // Optional, so null is stored, and it is then left out of the JSON by
            // EmitDefaultValue=false.
            this.DCISNumber = dCISNumber;
        }
        
        /// <summary>
        /// Delivery Confirmation Service Type. Type &#x3D; 1 - Delivery Confirmation. Type &#x3D; 2 - Delivery Confirmation Signature Required. Type  3 - Delivery Confirmation Adult Signature Required
        /// </summary>
        /// <value>Delivery Confirmation Service Type. Type &#x3D; 1 - Delivery Confirmation. Type &#x3D; 2 - Delivery Confirmation Signature Required. Type  3 - Delivery Confirmation Adult Signature Required</value>
        [DataMember(Name="DCISType", EmitDefaultValue=false)]
        public string DCISType { get; set; }

        /// <summary>
        /// Gets or Sets DCISNumber
        /// </summary>
        [DataMember(Name="DCISNumber", EmitDefaultValue=false)]
        public string DCISNumber { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null DCISNumber prints as an empty value after its label.
            var sb = new StringBuilder();
            sb.Append("class PackageServiceOptionsDeliveryConfirmation {\n");
            sb.Append("  DCISType: ").Append(DCISType).Append("\n");
            sb.Append("  DCISNumber: ").Append(DCISNumber).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Keys follow the DataMember names; null properties are omitted from the output.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="obj">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object obj)
        {
            // Non-matching types and null give false through the "as" cast.
            return this.Equals(obj as PackageServiceOptionsDeliveryConfirmation);
        }

        /// <summary>
        /// Returns true if PackageServiceOptionsDeliveryConfirmation instances are equal
        /// </summary>
        /// <param name="other">Instance of PackageServiceOptionsDeliveryConfirmation to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(PackageServiceOptionsDeliveryConfirmation other)
        {
            // Null fields match each other below, since "==" treats two nulls as equal.
            if (other == null)
                return false;

            // Ordinal, case-sensitive string comparison on both fields; both must match.
            return 
                (
                    this.DCISType == other.DCISType ||
                    this.DCISType != null &&
                    this.DCISType.Equals(other.DCISType)
                ) && 
                (
                    this.DCISNumber == other.DCISNumber ||
                    this.DCISNumber != null &&
                    this.DCISNumber.Equals(other.DCISNumber)
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The multiply by 59 may overflow int; unchecked wraps it instead of throwing.
            unchecked // Overflow is fine, just wrap
            {
                // Both fields null gives 41. Only DCISType with hash t gives 2419 + t. Both give
                // (2419 + t)*59 + n, wrapped to int.
                int hash = 41;
                // Suitable nullity checks etc, of course :)
                    if (this.DCISType != null)
                    hash = hash * 59 + this.DCISType.GetHashCode();
                    // Skipping null keeps the hash consistent with Equals, where two nulls are
                    // equal.
                    if (this.DCISNumber != null)
                    hash = hash * 59 + this.DCISNumber.GetHashCode();
                // Setters are public, so mutating a stored key changes this value.
                return hash;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Produces no validation errors; the only enforced rule is the constructor's null
            // checks.
            yield break;
        }
    }

}

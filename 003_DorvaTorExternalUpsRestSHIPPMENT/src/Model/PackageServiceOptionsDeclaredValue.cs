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
    /// Specify the money amount for the Declared Value service.
    /// </summary>
    [DataContract]
    public class PackageServiceOptionsDeclaredValue :  IEquatable<PackageServiceOptionsDeclaredValue>, IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="PackageServiceOptionsDeclaredValue" /> class.
        /// </summary>
        /// <param name="type">Type.</param>
        /// <param name="currencyCode">CurrencyCode.</param>
        /// <param name="monetaryValue">MonetaryValue.</param>

        public PackageServiceOptionsDeclaredValue(DeclaredValueType type = default(DeclaredValueType), string currencyCode = default(string), string monetaryValue = default(string))
        {
            // to ensure "currencyCode" is required (not null)
            if (currencyCode == null) {
                // Throws on null only, so an empty string passes. Json.NET has only this public
                // constructor to build the type from JSON, so a missing "CurrencyCode" there also
                // ends here.
                throw new InvalidDataException("currencyCode is a required property for PackageServiceOptionsDeclaredValue and cannot be null");
            } else {
                // Required only at construction: the public setter can still store null later, and
                // nothing checks it again.
                this.CurrencyCode = currencyCode;
            }
            // to ensure "monetaryValue" is required (not null)
            if (monetaryValue == null) {
                // Checked after currencyCode, so if both are null the message names currencyCode.
                // The amount stays a string and is never parsed, so any text passes, "12.50" or
                // otherwise.
                throw new InvalidDataException("monetaryValue is a required property for PackageServiceOptionsDeclaredValue and cannot be null");
            } else {
                this.MonetaryValue = monetaryValue;
            }
            // Not null-checked, unlike the two strings above; whatever the caller passes,
            // including the parameter default, is stored.
            this.Type = type;
        }
        
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="Type", EmitDefaultValue=false)]
        public DeclaredValueType Type { get; set; }

        /// <summary>
        /// The elements of currencyCode
        /// </summary>
        /// <value>The elements of currencyCode</value>
        [DataMember(Name="CurrencyCode", EmitDefaultValue=false)]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Specify the amount of the Declared Value.
        /// </summary>
        /// <value>Specify the amount of the Declared Value.</value>
        [DataMember(Name="MonetaryValue", EmitDefaultValue=false)]
        public string MonetaryValue { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Null properties print as an empty value after the label, because
            // StringBuilder.Append ignores null.
            var sb = new StringBuilder();
            sb.Append("class PackageServiceOptionsDeclaredValue {\n");
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("  CurrencyCode: ").Append(CurrencyCode).Append("\n");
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
            // Json.NET honours the DataContract attributes, so the JSON keys are the DataMember
            // names and, with EmitDefaultValue=false, null properties are left out rather than
            // written as null.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="obj">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object obj)
        {
            // A null or a different type becomes null through "as" and so compares unequal.
            return this.Equals(obj as PackageServiceOptionsDeclaredValue);
        }

        /// <summary>
        /// Returns true if PackageServiceOptionsDeclaredValue instances are equal
        /// </summary>
        /// <param name="other">Instance of PackageServiceOptionsDeclaredValue to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(PackageServiceOptionsDeclaredValue other)
        {
            // Two null properties count as equal below, since "==" is true for null against null.
            if (other == null)
                return false;

            // String fields compare ordinally and case-sensitively, so "usd" and "USD" differ.
            // Every field must match, so the result is kept in step with GetHashCode.
            return 
                (
                    this.Type == other.Type ||
                    this.Type != null &&
                    this.Type.Equals(other.Type)
                ) && 
                (
                    this.CurrencyCode == other.CurrencyCode ||
                    this.CurrencyCode != null &&
                    this.CurrencyCode.Equals(other.CurrencyCode)
                ) && 
                (
                    this.MonetaryValue == other.MonetaryValue ||
                    this.MonetaryValue != null &&
                    this.MonetaryValue.Equals(other.MonetaryValue)
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Multiplying by 59 exceeds int range after a few fields, so the arithmetic must wrap
            // rather than throw.
            unchecked // Overflow is fine, just wrap
            {
                // With all fields null the hash stays 41. With one non-null field whose hash is h,
                // it becomes 41*59 + h = 2419 + h.
                int hash = 41;
                // Suitable nullity checks etc, of course :)
                    if (this.Type != null)
                    hash = hash * 59 + this.Type.GetHashCode();
                    // Null fields are skipped rather than hashed, which keeps equal objects,
                    // including those with matching nulls, at the same hash.
                    if (this.CurrencyCode != null)
                    hash = hash * 59 + this.CurrencyCode.GetHashCode();
                    // All properties are mutable, so changing one after the object is used as a
                    // dictionary key or set member changes its hash and it can no longer be found.
                    if (this.MonetaryValue != null)
                    hash = hash * 59 + this.MonetaryValue.GetHashCode();
                // Field order matters: the same values in other properties give a different hash.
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
            // Yields no results, so validation through IValidatableObject adds nothing beyond the
            // constructor's null checks.
            yield break;
        }
    }

}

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
    /// Specify the detailed values for dry ice service.
    /// </summary>
    [DataContract]
    public class PackageServiceOptionsDryIce :  IEquatable<PackageServiceOptionsDryIce>, IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="PackageServiceOptionsDryIce" /> class.
        /// </summary>
        /// <param name="regulationSet">Indicates the level of regulations:   56 - Code of Federal Regulations – 49 CFR   ICA - IATA (required).</param>
        /// <param name="dryIceWeight">DryIceWeight.</param>
        /// <param name="medicalUseIndicator">Used to distinguish medical Packages. Note: Only used with a Regulation Set of CFR for Dry Ice shipments. :  1 - Medical use.  0 - Will be Ignored.</param>

        public PackageServiceOptionsDryIce(string regulationSet = default(string), DryIceDryIceWeight dryIceWeight = default(DryIceDryIceWeight), string medicalUseIndicator = default(string))
        {
            // to ensure "regulationSet" is required (not null)
            if (regulationSet == null) {
                // Checked first, so when both required values are null this message is the one
                // raised. Only null is refused; any code string, empty included, is accepted.
                throw new InvalidDataException("regulationSet is a required property for PackageServiceOptionsDryIce and cannot be null");
            } else {
                // The setter is public, so the not-null rule holds only at construction.
                this.RegulationSet = regulationSet;
            }
            // to ensure "dryIceWeight" is required (not null)
            if (dryIceWeight == null) {
                // The weight object is stored by reference, so later changes made through the
                // caller's reference show up here, in the JSON and in Equals.
                throw new InvalidDataException("dryIceWeight is a required property for PackageServiceOptionsDryIce and cannot be null");
            } else {
                // Json.NET deserialising via this constructor also raises this exception when
                // "DryIceWeight" is missing.
                this.DryIceWeight = dryIceWeight;
            }
            // Optional, so null is stored as is. Its pairing with a particular regulation set is
            // not enforced here.
            this.MedicalUseIndicator = medicalUseIndicator;
        }
        
        /// <summary>
        /// Indicates the level of regulations:   56 - Code of Federal Regulations – 49 CFR   ICA - IATA
        /// </summary>
        /// <value>Indicates the level of regulations:   56 - Code of Federal Regulations – 49 CFR   ICA - IATA</value>
        [DataMember(Name="RegulationSet", EmitDefaultValue=false)]
        public string RegulationSet { get; set; }

        /// <summary>
        /// Gets or Sets DryIceWeight
        /// </summary>
        [DataMember(Name="DryIceWeight", EmitDefaultValue=false)]
        public DryIceDryIceWeight DryIceWeight { get; set; }

        /// <summary>
        /// Used to distinguish medical Packages. Note: Only used with a Regulation Set of CFR for Dry Ice shipments. :  1 - Medical use.  0 - Will be Ignored.
        /// </summary>
        /// <value>Used to distinguish medical Packages. Note: Only used with a Regulation Set of CFR for Dry Ice shipments. :  1 - Medical use.  0 - Will be Ignored.</value>
        [DataMember(Name="MedicalUseIndicator", EmitDefaultValue=false)]
        public string MedicalUseIndicator { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Null fields print nothing after their label.
            var sb = new StringBuilder();
            sb.Append("class PackageServiceOptionsDryIce {\n");
            sb.Append("  RegulationSet: ").Append(RegulationSet).Append("\n");
            // The weight is rendered through DryIceDryIceWeight's own ToString.
            sb.Append("  DryIceWeight: ").Append(DryIceWeight).Append("\n");
            sb.Append("  MedicalUseIndicator: ").Append(MedicalUseIndicator).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Serialises the nested weight as well; null properties are omitted under
            // EmitDefaultValue=false.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="obj">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object obj)
        {
            // Returns false for null or any other type.
            return this.Equals(obj as PackageServiceOptionsDryIce);
        }

        /// <summary>
        /// Returns true if PackageServiceOptionsDryIce instances are equal
        /// </summary>
        /// <param name="other">Instance of PackageServiceOptionsDryIce to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(PackageServiceOptionsDryIce other)
        {
            // Null properties on both sides still compare equal below.
            if (other == null)
                return false;

            // The weight is compared with DryIceDryIceWeight.Equals, so equality here depends on
            // how that type defines it. The strings compare ordinally.
            return 
                (
                    this.RegulationSet == other.RegulationSet ||
                    this.RegulationSet != null &&
                    this.RegulationSet.Equals(other.RegulationSet)
                ) && 
                (
                    this.DryIceWeight == other.DryIceWeight ||
                    this.DryIceWeight != null &&
                    this.DryIceWeight.Equals(other.DryIceWeight)
                ) && 
                (
                    this.MedicalUseIndicator == other.MedicalUseIndicator ||
                    this.MedicalUseIndicator != null &&
                    this.MedicalUseIndicator.Equals(other.MedicalUseIndicator)
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Wrapping overflow is intended; the multiplications leave int range quickly.
            unchecked // Overflow is fine, just wrap
            {
                // All-null gives 41; each non-null field adds one step of hash*59 + fieldHash.
                int hash = 41;
                // Suitable nullity checks etc, of course :)
                    if (this.RegulationSet != null)
                    hash = hash * 59 + this.RegulationSet.GetHashCode();
                    // Uses DryIceDryIceWeight.GetHashCode, which must agree with its Equals for
                    // this hash to agree with Equals above.
                    if (this.DryIceWeight != null)
                    hash = hash * 59 + this.DryIceWeight.GetHashCode();
                    // Mutating any property after insertion into a hashed collection changes this
                    // result.
                    if (this.MedicalUseIndicator != null)
                    hash = hash * 59 + this.MedicalUseIndicator.GetHashCode();
                // Null fields were skipped, matching Equals' treatment of two nulls as equal.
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
            // No errors are reported; only the constructor's null checks apply.
            yield break;
        }
    }

}

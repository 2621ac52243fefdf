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
    /// Billing Weight of shipment
    /// </summary>
    [DataContract]
    public class ShipmentResultsBillingWeight : IEquatable<ShipmentResultsBillingWeight>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShipmentResultsBillingWeight" /> class.
        /// </summary>
        /// <param name="unitOfMeasurement">unitOfMeasurement (required).</param>
        /// <param name="weight">weight (required).</param>
        public ShipmentResultsBillingWeight(BillingWeightUnitOfMeasurement unitOfMeasurement = null, string weight = null)
        {
            // to ensure "unitOfMeasurement" is required (not null)
            if (unitOfMeasurement == null)
            {
                // The unit is checked before the weight, so when both are missing the error names
                // the unit.
                throw new InvalidDataException("unitOfMeasurement is a required property for ShipmentResultsBillingWeight and cannot be null");
            }
            else
            {
                this.UnitOfMeasurement = unitOfMeasurement;
            }
            // to ensure "weight" is required (not null)
            if (weight == null)
            {
                throw new InvalidDataException("weight is a required property for ShipmentResultsBillingWeight and cannot be null");
            }
            else
            {
                // The weight text is stored exactly as given. An empty string passes, because only
                // null is rejected.
                this.Weight = weight;
            }
        }
        
        /// <summary>
        /// Gets or Sets UnitOfMeasurement
        /// </summary>
        [DataMember(Name="UnitOfMeasurement", EmitDefaultValue=false)]
        public BillingWeightUnitOfMeasurement UnitOfMeasurement { get; set; }

        /// <summary>
        /// Gets or Sets Weight
        /// </summary>
        [DataMember(Name="Weight", EmitDefaultValue=false)]
        public string Weight { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class ShipmentResultsBillingWeight {\n");
            sb.Append("  UnitOfMeasurement: ").Append(UnitOfMeasurement).Append("\n");
            sb.Append("  Weight: ").Append(Weight).Append("\n");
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
            return this.Equals(input as ShipmentResultsBillingWeight);
        }

        /// <summary>
        /// Returns true if ShipmentResultsBillingWeight instances are equal
        /// </summary>
        /// <param name="input">Instance of ShipmentResultsBillingWeight to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ShipmentResultsBillingWeight input)
        {
            if (input == null)
                return false;

            // Weight is compared as text, so "1.0" and "1" are unequal even though they are the
            // same number.
            return 
                (
                    this.UnitOfMeasurement == input.UnitOfMeasurement ||
                    (this.UnitOfMeasurement != null &&
                     this.UnitOfMeasurement.Equals(input.UnitOfMeasurement))
                ) && 
                (
                    this.Weight == input.Weight ||
                    (this.Weight != null &&
                     this.Weight.Equals(input.Weight))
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
                // Both fields are non-null after construction unless a setter clears them. The
                // hash is then (41 * 59 + unitHash) * 59 + weightHash.
                int hashCode = 41;
                if (this.UnitOfMeasurement != null)
                    hashCode = hashCode * 59 + this.UnitOfMeasurement.GetHashCode();
                if (this.Weight != null)
                    hashCode = hashCode * 59 + this.Weight.GetHashCode();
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
            // No checks run here. Null or non-numeric values set through the setters are not
            // caught.
            yield break;
        }
    }
}

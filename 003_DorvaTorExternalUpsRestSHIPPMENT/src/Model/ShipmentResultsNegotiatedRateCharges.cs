using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{ 
    /// <summary>
    /// Negotiated Charges details. Returned when NegotiatedRates Information has been returned. 
    /// </summary>
    [DataContract]
    public class ShipmentResultsNegotiatedRateCharges :  IEquatable<ShipmentResultsNegotiatedRateCharges>, IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="ShipmentResultsNegotiatedRateCharges" /> class.
        /// </summary>
        /// <param name="itemizedCharges">ItemizedCharges.</param>
        /// <param name="taxCharges">TaxCharges.</param>
        /// <param name="totalCharge">TotalCharge.</param>
        /// <param name="totalChargesWithTaxes">TotalChargesWithTaxes.</param>
        public ShipmentResultsNegotiatedRateCharges(List<NegotiatedRateChargesItemizedCharges> itemizedCharges = default(List<NegotiatedRateChargesItemizedCharges>), List<NegotiatedRateChargesTaxCharges> taxCharges = default(List<NegotiatedRateChargesTaxCharges>), NegotiatedRateChargesTotalCharge totalCharge = default(NegotiatedRateChargesTotalCharge), NegotiatedRateChargesTotalChargesWithTaxes totalChargesWithTaxes = default(NegotiatedRateChargesTotalChargesWithTaxes))
        {
            // Every member is optional and may be null; each list is kept as the same reference,
            // not copied.
            this.ItemizedCharges = itemizedCharges;
            this.TaxCharges = taxCharges;
            this.TotalCharge = totalCharge;
            this.TotalChargesWithTaxes = totalChargesWithTaxes;
        }
        
        /// <summary>
        /// Gets or Sets ItemizedCharges
        /// </summary>
        [JsonConverter(typeof(NegotiatedRateChargesItemizedChargesKonwerter))]
        [DataMember(Name="ItemizedCharges", EmitDefaultValue=false)]
        public List<NegotiatedRateChargesItemizedCharges> ItemizedCharges { get; set; }
        /// <summary>
        /// Gets or Sets TaxCharges
        /// </summary>
        [JsonConverter(typeof(NegotiatedRateChargesTaxChargesKonwerter))]
        [DataMember(Name="TaxCharges", EmitDefaultValue=false)]
        public List<NegotiatedRateChargesTaxCharges> TaxCharges { get; set; }
        /// <summary>
        /// Gets or Sets TotalCharge
        /// </summary>
        [DataMember(Name="TotalCharge", EmitDefaultValue=false)]
        public NegotiatedRateChargesTotalCharge TotalCharge { get; set; }
        /// <summary>
        /// Gets or Sets TotalChargesWithTaxes
        /// </summary>
        [DataMember(Name="TotalChargesWithTaxes", EmitDefaultValue=false)]
        public NegotiatedRateChargesTotalChargesWithTaxes TotalChargesWithTaxes { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class ShipmentResultsNegotiatedRateCharges {\n");
            // Both lists print as their type name rather than their items.
            sb.Append("  ItemizedCharges: ").Append(ItemizedCharges).Append("\n");
            sb.Append("  TaxCharges: ").Append(TaxCharges).Append("\n");
            sb.Append("  TotalCharge: ").Append(TotalCharge).Append("\n");
            sb.Append("  TotalChargesWithTaxes: ").Append(TotalChargesWithTaxes).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // The custom converters on the two lists also apply here.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as ShipmentResultsNegotiatedRateCharges);
        }

        /// <summary>
        /// Returns true if ShipmentResultsNegotiatedRateCharges instances are equal
        /// </summary>
        /// <param name="input">Instance of ShipmentResultsNegotiatedRateCharges to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ShipmentResultsNegotiatedRateCharges input)
        {
            if (input == null)
                return false;

            // The two lists are compared item by item in order, and a null list is never equal to
            // an empty one; the totals are compared with their own Equals.
            return 
                (
                    this.ItemizedCharges == input.ItemizedCharges ||
                    this.ItemizedCharges != null &&
                    input.ItemizedCharges != null &&
                    this.ItemizedCharges.SequenceEqual(input.ItemizedCharges)
                ) && 
                (
                    this.TaxCharges == input.TaxCharges ||
                    this.TaxCharges != null &&
                    input.TaxCharges != null &&
                    this.TaxCharges.SequenceEqual(input.TaxCharges)
                ) && 
                (
                    this.TotalCharge == input.TotalCharge ||
                    (this.TotalCharge != null &&
                    this.TotalCharge.Equals(input.TotalCharge))
                ) && 
                (
                    this.TotalChargesWithTaxes == input.TotalChargesWithTaxes ||
                    (this.TotalChargesWithTaxes != null &&
                    this.TotalChargesWithTaxes.Equals(input.TotalChargesWithTaxes))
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
                if (this.ItemizedCharges != null)
                    foreach (var x in this.ItemizedCharges)
                        hashCode = hashCode * 59 + (x != null ? x.GetHashCode() : 0);
                if (this.TaxCharges != null)
                    foreach (var x in this.TaxCharges)
                        hashCode = hashCode * 59 + (x != null ? x.GetHashCode() : 0);
                if (this.TotalCharge != null)
                    hashCode = hashCode * 59 + this.TotalCharge.GetHashCode();
                if (this.TotalChargesWithTaxes != null)
                    hashCode = hashCode * 59 + this.TotalChargesWithTaxes.GetHashCode();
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
            // Always yields nothing; no rule is checked.
            yield break;
        }
    }

}

/*
 * Holds seven optional string flags for a shipment's restricted-article options as a data-contract
 * model, each written under its own member name and left out of the output when null because
 * EmitDefaultValue is false. The constructor copies its arguments as given. ToString and ToJson
 * render the current values as text. Equals and GetHashCode both walk all seven flags, so two
 * instances count as equal only when every flag matches or is null on both sides. The validation
 * hook reports nothing.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using SwaggerDateConverter = DorvaTor.External.UpsRest.Client.SwaggerDateConverter;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// Only in ShipmentRequest
    /// </summary>
    [DataContract]
    public partial class ShipmentServiceOptionsRestrictedArticles :  IEquatable<ShipmentServiceOptionsRestrictedArticles>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShipmentServiceOptionsRestrictedArticles" /> class.
        /// </summary>
        /// <param name="diagnosticSpecimensIndicator">diagnosticSpecimensIndicator.</param>
        /// <param name="alcoholicBeveragesIndicator">alcoholicBeveragesIndicator.</param>
        /// <param name="perishablesIndicator">perishablesIndicator.</param>
        /// <param name="plantsIndicator">plantsIndicator.</param>
        /// <param name="seedsIndicator">seedsIndicator.</param>
        /// <param name="specialExceptionsIndicator">specialExceptionsIndicator.</param>
        /// <param name="tobaccoIndicator">tobaccoIndicator.</param>
        public ShipmentServiceOptionsRestrictedArticles(string diagnosticSpecimensIndicator = default(string), string alcoholicBeveragesIndicator = default(string), string perishablesIndicator = default(string), string plantsIndicator = default(string), string seedsIndicator = default(string), string specialExceptionsIndicator = default(string), string tobaccoIndicator = default(string))
        {
            // Every parameter defaults to null and none is checked, so new
            // ShipmentServiceOptionsRestrictedArticles() is valid and has all seven flags null.
            // Because EmitDefaultValue is false, ToJson on that instance gives an empty JSON
            // object.
            this.DiagnosticSpecimensIndicator = diagnosticSpecimensIndicator;
            this.AlcoholicBeveragesIndicator = alcoholicBeveragesIndicator;
            this.PerishablesIndicator = perishablesIndicator;
            this.PlantsIndicator = plantsIndicator;
            this.SeedsIndicator = seedsIndicator;
            this.SpecialExceptionsIndicator = specialExceptionsIndicator;
            // The order of these assignments has no effect. The order that affects results is the
            // field order in GetHashCode.
            this.TobaccoIndicator = tobaccoIndicator;
        }
        
        /// <summary>
        /// Gets or Sets DiagnosticSpecimensIndicator
        /// </summary>
        [DataMember(Name="DiagnosticSpecimensIndicator", EmitDefaultValue=false)]
        public string DiagnosticSpecimensIndicator { get; set; }

        /// <summary>
        /// Gets or Sets AlcoholicBeveragesIndicator
        /// </summary>
        [DataMember(Name="AlcoholicBeveragesIndicator", EmitDefaultValue=false)]
        public string AlcoholicBeveragesIndicator { get; set; }

        /// <summary>
        /// Gets or Sets PerishablesIndicator
        /// </summary>
        [DataMember(Name="PerishablesIndicator", EmitDefaultValue=false)]
        public string PerishablesIndicator { get; set; }

        /// <summary>
        /// Gets or Sets PlantsIndicator
        /// </summary>
        [DataMember(Name="PlantsIndicator", EmitDefaultValue=false)]
        public string PlantsIndicator { get; set; }

        /// <summary>
        /// Gets or Sets SeedsIndicator
        /// </summary>
        [DataMember(Name="SeedsIndicator", EmitDefaultValue=false)]
        public string SeedsIndicator { get; set; }

        /// <summary>
        /// Gets or Sets SpecialExceptionsIndicator
        /// </summary>
        [DataMember(Name="SpecialExceptionsIndicator", EmitDefaultValue=false)]
        public string SpecialExceptionsIndicator { get; set; }

        /// <summary>
        /// Gets or Sets TobaccoIndicator
        /// </summary>
        [DataMember(Name="TobaccoIndicator", EmitDefaultValue=false)]
        public string TobaccoIndicator { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // StringBuilder.Append with a null string appends nothing, so an unset flag prints as
            // its label with an empty value. For example, a null SeedsIndicator prints as "
            // SeedsIndicator: " followed by a newline.
            var sb = new StringBuilder();
            sb.Append("class ShipmentServiceOptionsRestrictedArticles {\n");
            sb.Append("  DiagnosticSpecimensIndicator: ").Append(DiagnosticSpecimensIndicator).Append("\n");
            sb.Append("  AlcoholicBeveragesIndicator: ").Append(AlcoholicBeveragesIndicator).Append("\n");
            sb.Append("  PerishablesIndicator: ").Append(PerishablesIndicator).Append("\n");
            sb.Append("  PlantsIndicator: ").Append(PlantsIndicator).Append("\n");
            sb.Append("  SeedsIndicator: ").Append(SeedsIndicator).Append("\n");
            sb.Append("  SpecialExceptionsIndicator: ").Append(SpecialExceptionsIndicator).Append("\n");
            sb.Append("  TobaccoIndicator: ").Append(TobaccoIndicator).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Newtonsoft takes the member names from the DataMember Name values and skips null
            // flags because EmitDefaultValue is false. Setting only TobaccoIndicator to "Y"
            // therefore gives an indented object with that single member.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast yields null for a null argument or for an object that is not of this
            // type. The typed overload then returns false, so comparing with a string or another
            // model is never equal.
            return this.Equals(input as ShipmentServiceOptionsRestrictedArticles);
        }

        /// <summary>
        /// Returns true if ShipmentServiceOptionsRestrictedArticles instances are equal
        /// </summary>
        /// <param name="input">Instance of ShipmentServiceOptionsRestrictedArticles to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ShipmentServiceOptionsRestrictedArticles input)
        {
            // A null argument is always unequal, because the instance being called can't be null.
            if (input == null)
                return false;

            // In each clause, == compares string values and is true when both sides are null. The
            // Equals branch then handles a non-null left side and returns false when the right
            // side is null. Comparison is ordinal and case-sensitive, so "Y" and "y" differ, and
            // so do an empty string and null. All seven clauses must hold.
            return 
                (
                    this.DiagnosticSpecimensIndicator == input.DiagnosticSpecimensIndicator ||
                    (this.DiagnosticSpecimensIndicator != null &&
                    this.DiagnosticSpecimensIndicator.Equals(input.DiagnosticSpecimensIndicator))
                ) && 
                (
                    this.AlcoholicBeveragesIndicator == input.AlcoholicBeveragesIndicator ||
                    (this.AlcoholicBeveragesIndicator != null &&
                    this.AlcoholicBeveragesIndicator.Equals(input.AlcoholicBeveragesIndicator))
                ) && 
                (
                    this.PerishablesIndicator == input.PerishablesIndicator ||
                    (this.PerishablesIndicator != null &&
                    this.PerishablesIndicator.Equals(input.PerishablesIndicator))
                ) && 
                (
                    this.PlantsIndicator == input.PlantsIndicator ||
                    (this.PlantsIndicator != null &&
                    this.PlantsIndicator.Equals(input.PlantsIndicator))
                ) && 
                (
                    this.SeedsIndicator == input.SeedsIndicator ||
                    (this.SeedsIndicator != null &&
                    this.SeedsIndicator.Equals(input.SeedsIndicator))
                ) && 
                (
                    this.SpecialExceptionsIndicator == input.SpecialExceptionsIndicator ||
                    (this.SpecialExceptionsIndicator != null &&
                    this.SpecialExceptionsIndicator.Equals(input.SpecialExceptionsIndicator))
                ) && 
                (
                    this.TobaccoIndicator == input.TobaccoIndicator ||
                    (this.TobaccoIndicator != null &&
                    this.TobaccoIndicator.Equals(input.TobaccoIndicator))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // unchecked lets the repeated multiply-and-add wrap around the int range instead of
            // throwing when the project compiles with overflow checking.
            unchecked // Overflow is fine, just wrap
            {
                // The hash starts at 41, and each non-null flag folds in as hash*59 plus that
                // flag's hash. With every flag null the result is 41. With only TobaccoIndicator
                // set, the result is 2419 plus its hash. Null flags are skipped rather than adding
                // zero, so only DiagnosticSpecimensIndicator set to "Y" and only TobaccoIndicator
                // set to "Y" give the same hash, even though Equals tells them apart.
                int hashCode = 41;
                if (this.DiagnosticSpecimensIndicator != null)
                    hashCode = hashCode * 59 + this.DiagnosticSpecimensIndicator.GetHashCode();
                if (this.AlcoholicBeveragesIndicator != null)
                    hashCode = hashCode * 59 + this.AlcoholicBeveragesIndicator.GetHashCode();
                if (this.PerishablesIndicator != null)
                    hashCode = hashCode * 59 + this.PerishablesIndicator.GetHashCode();
                if (this.PlantsIndicator != null)
                    hashCode = hashCode * 59 + this.PlantsIndicator.GetHashCode();
                if (this.SeedsIndicator != null)
                    hashCode = hashCode * 59 + this.SeedsIndicator.GetHashCode();
                if (this.SpecialExceptionsIndicator != null)
                    hashCode = hashCode * 59 + this.SpecialExceptionsIndicator.GetHashCode();
                if (this.TobaccoIndicator != null)
                    hashCode = hashCode * 59 + this.TobaccoIndicator.GetHashCode();
                // This stays consistent with Equals, because equal instances have the same
                // non-null flags with equal strings and so fold in the same values in the same
                // order.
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
            // yield break returns an empty sequence, so DataAnnotations validation gets no errors
            // from this hook, and the flag contents are not checked here.
            yield break;
        }
    }
}

using System.Linq;
using System.Text;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// Reply root for a shipment booking. It has no explicit constructor, so either part may be
    /// null, and the members below treat a null part as absent rather than as an error.
    /// </summary>
    [DataContract]
    public class ShipmentResponse : IEquatable<ShipmentResponse>, IValidatableObject
    {
        /// <summary>
        /// Gets or Sets Response
        /// </summary>
        [DataMember(Name="Response", EmitDefaultValue=false)]
        public ShipmentResponseResponse Response { get; set; }

        /// <summary>
        /// Gets or Sets ShipmentResults
        /// </summary>
        [DataMember(Name="ShipmentResults", EmitDefaultValue=false)]
        public ShipmentResponseShipmentResults ShipmentResults { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class ShipmentResponse {\n");
            // StringBuilder.Append(object) writes nothing for null, so a missing part shows as an
            // empty value after its label.
            sb.Append("  Response: ").Append(Response).Append("\n");
            sb.Append("  ShipmentResults: ").Append(ShipmentResults).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // The DataMember names match the property names, so the JSON keys are the same. A null
            // part is still written as a JSON null unless serializer settings drop it;
            // EmitDefaultValue applies only to the data-contract serializer.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The "as" cast gives null for any other type, and the typed overload returns false
            // for null, so comparing with another type or with null is always false.
            return this.Equals(input as ShipmentResponse);
        }

        /// <summary>
        /// Returns true if ShipmentResponse instances are equal
        /// </summary>
        /// <param name="input">Instance of ShipmentResponse to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ShipmentResponse input)
        {
            if (input == null)
                return false;

            // Each part counts as equal when both references match, including both null, or when
            // this side is non-null and its Equals says so. This side null with the other side
            // non-null is unequal.
            return 
                (
                    this.Response == input.Response ||
                    (this.Response != null &&
                     this.Response.Equals(input.Response))
                ) && 
                (
                    this.ShipmentResults == input.ShipmentResults ||
                    (this.ShipmentResults != null &&
                     this.ShipmentResults.Equals(input.ShipmentResults))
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
                // Seed 41 and factor 59 fold each non-null part in order. With both parts null the
                // hash is 41; with only Response set it is 41 * 59 + h = 2419 + h.
                int hashCode = 41;
                if (this.Response != null)
                    hashCode = hashCode * 59 + this.Response.GetHashCode();
                if (this.ShipmentResults != null)
                    hashCode = hashCode * 59 + this.ShipmentResults.GetHashCode();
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
            // No validation rules are declared for this type, so validation always succeeds.
            yield break;
        }
    }
}

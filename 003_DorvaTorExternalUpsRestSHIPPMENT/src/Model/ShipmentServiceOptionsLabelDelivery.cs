using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{ 
    /// <summary>
    /// Describes label delivery details, such as e-mail notification and label links.
    /// </summary>
    [DataContract]
    public class ShipmentServiceOptionsLabelDelivery : IEquatable<ShipmentServiceOptionsLabelDelivery>, IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="ShipmentServiceOptionsLabelDelivery" /> class.
        /// </summary>
        /// <param name="eMail">eMail.</param>
        /// <param name="labelLinksIndicator">When this indicator is present, the LabelLinks will be sent back in the response. .</param>
        public ShipmentServiceOptionsLabelDelivery(LabelDeliveryEMail eMail = default(LabelDeliveryEMail), string labelLinksIndicator = default(string))
        {
            // Both members are optional and may be null. A null member is left out of the JSON
            // because EmitDefaultValue is false.
            this.EMail = eMail;
            // The service looks only at whether the indicator is present, so a null value means
            // the member is left out entirely.
            this.LabelLinksIndicator = labelLinksIndicator;
        }
        
        /// <summary>
        /// Gets or Sets EMail
        /// </summary>
        [DataMember(Name="EMail", EmitDefaultValue=false)]
        public LabelDeliveryEMail EMail { get; set; }

        /// <summary>
        /// When this indicator is present, the LabelLinks will be sent back in the response. 
        /// </summary>
        /// <value>When this indicator is present, the LabelLinks will be sent back in the response. </value>
        [DataMember(Name="LabelLinksIndicator", EmitDefaultValue=false)]
        public string LabelLinksIndicator { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null EMail or LabelLinksIndicator prints as an empty value after its label.
            var sb = new StringBuilder();
            sb.Append("class ShipmentServiceOptionsLabelDelivery {\n");
            sb.Append("  EMail: ").Append(EMail).Append("\n");
            sb.Append("  LabelLinksIndicator: ").Append(LabelLinksIndicator).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// The output uses the DataMember names, and null members are left out.
        /// </summary>
        public virtual string ToJson() {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null argument, or one of another type, returns false.
            return this.Equals(input as ShipmentServiceOptionsLabelDelivery);
        }

        /// <summary>
        /// Returns true if ShipmentServiceOptionsLabelDelivery instances are equal
        /// </summary>
        /// <param name="input">Instance of ShipmentServiceOptionsLabelDelivery to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ShipmentServiceOptionsLabelDelivery input)
        {
            // A null argument is never equal, even to an instance whose fields are all null.
            if (input == null)
                return false;

            // Both members must match. Nulls on both sides are equal, and the indicator string is
            // compared ordinally and case-sensitively.
            return 
                (
                    this.EMail == input.EMail ||
                    (this.EMail != null &&
                    this.EMail.Equals(input.EMail))
                ) && 
                (
                    this.LabelLinksIndicator == input.LabelLinksIndicator ||
                    (this.LabelLinksIndicator != null &&
                    this.LabelLinksIndicator.Equals(input.LabelLinksIndicator))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Wrapping on overflow is intended, so this does not throw under checked builds.
            unchecked // Overflow is fine, just wrap
            {
                // If both members are null the result is 41. With only EMail set and its hash e,
                // the result is 41 * 59 + e, which is 2419 + e.
                int hashCode = 41;
                if (this.EMail != null)
                    hashCode = hashCode * 59 + this.EMail.GetHashCode();
                if (this.LabelLinksIndicator != null)
                    hashCode = hashCode * 59 + this.LabelLinksIndicator.GetHashCode();
                // The order in which members are combined is part of the result: EMail first, then
                // LabelLinksIndicator.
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
            // This yields no results. Every member of this type is optional.
            yield break;
        }
    }

}

using System.Linq;
using System.IO;
using System.Text;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// Wraps a single required code string.
    /// </summary>
    [DataContract]
    public class LabelImageLabelImageFormat :  IEquatable<LabelImageLabelImageFormat>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LabelImageLabelImageFormat" /> class.
        /// </summary>
        /// <param name="code">Condition    Required when ShipmentInformation &gt; ServiceOpionsCharges &gt; COD &lt;p&gt; CodeFedex - Optional &lt;p&gt; Not Supported with FedEx on UPS (required).</param>
        public LabelImageLabelImageFormat(string code = null)
        {
            // to ensure "code" is required (not null)
            if (code == null)
            {
                // Only null is rejected. An empty string or an unknown code is accepted.
                throw new InvalidDataException("code is a required property for LabelImageLabelImageFormat and cannot be null");
            }
            else
            {
                // The code is kept as text and not matched against any list of formats.
                this.Code = code;
            }
        }
        
        /// <summary>
        /// Condition    Required when ShipmentInformation &gt; ServiceOpionsCharges &gt; COD &lt;p&gt; CodeFedex - Optional &lt;p&gt; Not Supported with FedEx on UPS
        /// </summary>
        /// <value>Condition    Required when ShipmentInformation &gt; ServiceOpionsCharges &gt; COD &lt;p&gt; CodeFedex - Optional &lt;p&gt; Not Supported with FedEx on UPS</value>
        [DataMember(Name="Code", EmitDefaultValue=false)]
        public string Code { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null Code prints as an empty value.
            var sb = new StringBuilder();
            sb.Append("class LabelImageLabelImageFormat {\n");
            sb.Append("  Code: ").Append(Code).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Gives {"Code": ...}, or an empty object if Code was later set to null.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null input or one of another type gives false.
            return this.Equals(input as LabelImageLabelImageFormat);
        }

        /// <summary>
        /// Returns true if LabelImageLabelImageFormat instances are equal
        /// </summary>
        /// <param name="input">Instance of LabelImageLabelImageFormat to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(LabelImageLabelImageFormat input)
        {
            // A null input is never equal to this instance.
            if (input == null)
                return false;

            // The codes are compared by content and with case sensitivity, and two null codes
            // count as equal.
            return 
                (
                    this.Code == input.Code ||
                    (this.Code != null &&
                    this.Code.Equals(input.Code))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // A null Code hashes to 41. Otherwise the result is 41 * 59 + Code.GetHashCode(),
            // which is 2419 plus the string's hash, wrapping on overflow.
            int hashCode = 41;
            if (this.Code != null)
                hashCode = hashCode * 59 + this.Code.GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Yields no results, so IValidatableObject validation always passes.
            yield break;
        }
    }
}

using System;
using System.Linq;
using System.IO;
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
    /// String to stamp on the top portion of the receipt.
    /// </summary>
    [DataContract]
    public partial class ShipmentShipmentIndicationType :  IEquatable<ShipmentShipmentIndicationType>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShipmentShipmentIndicationType" /> class.
        /// </summary>
        /// <param name="code">Code to instruct UPS driver to write specific instructions on the shipping documents. (required).</param>
        /// <param name="description">To indicate specific instruction..</param>
        public ShipmentShipmentIndicationType(string code = default(string), string description = default(string))
        {
            // to ensure "code" is required (not null)
            if (code == null)
            {
                // Code must not be null, but any string, empty included, is accepted; its allowed
                // values are not checked here.
                throw new InvalidDataException("code is a required property for ShipmentShipmentIndicationType and cannot be null");
            }
            else
            {
                this.Code = code;
            }
            // Description is optional; when null it is left out of the JSON.
            this.Description = description;
        }
        
        /// <summary>
        /// Code to instruct UPS driver to write specific instructions on the shipping documents.
        /// </summary>
        /// <value>Code to instruct UPS driver to write specific instructions on the shipping documents.</value>
        [DataMember(Name="Code", EmitDefaultValue=false)]
        public string Code { get; set; }

        /// <summary>
        /// To indicate specific instruction.
        /// </summary>
        /// <value>To indicate specific instruction.</value>
        [DataMember(Name="Description", EmitDefaultValue=false)]
        public string Description { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class ShipmentShipmentIndicationType {\n");
            // A null Description prints as an empty value after its label.
            sb.Append("  Code: ").Append(Code).Append("\n");
            sb.Append("  Description: ").Append(Description).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Output uses the DataMember names, and a null Description is omitted.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Non-matching types and null compare unequal.
            return this.Equals(input as ShipmentShipmentIndicationType);
        }

        /// <summary>
        /// Returns true if ShipmentShipmentIndicationType instances are equal
        /// </summary>
        /// <param name="input">Instance of ShipmentShipmentIndicationType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ShipmentShipmentIndicationType input)
        {
            if (input == null)
                return false;

            // Code and Description both compare by ordinal string value, so a difference in case
            // alone makes two instances unequal.
            return 
                (
                    this.Code == input.Code ||
                    (this.Code != null &&
                    this.Code.Equals(input.Code))
                ) && 
                (
                    this.Description == input.Description ||
                    (this.Description != null &&
                    this.Description.Equals(input.Description))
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
                // With only Code set the hash is 41 * 59 + hash(Code) = 2419 + hash(Code); a
                // non-null Description is then multiplied in as well.
                int hashCode = 41;
                if (this.Code != null)
                    hashCode = hashCode * 59 + this.Code.GetHashCode();
                if (this.Description != null)
                    hashCode = hashCode * 59 + this.Description.GetHashCode();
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
            // Always succeeds; only the constructor enforces a non-null Code.
            yield break;
        }
    }
}

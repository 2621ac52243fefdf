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

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{ 
    /// <summary>
    /// Describes the possible LabelStockSize and LabelRotation combinations.
    /// </summary>
    [DataContract]
    public class ShipmentServiceOptionsLabelMethod : IEquatable<ShipmentServiceOptionsLabelMethod>, IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="ShipmentServiceOptionsLabelMethod" /> class.
        /// </summary>
        /// <param name="code">Method Code. 01 - PDF//180//4x7//No Rotation, 02 - ZPL(for Thermal Printer)//200//4x6//180 Degree Rotation, 03 - EPL(for Thermal printer)//300//4x6//180 Degree Rotation, 04 - SPL(for Thermal printer)//300//4x6//180 Degree Rotation, GIF//200//4x7//No Rotation .</param>
        /// <param name="description">Method Code Description.</param>
        public ShipmentServiceOptionsLabelMethod(string code = default(string), string description = default(string))
        {
            // to ensure "code" is required (not null)
            if (code == null)
            {
                // Only null is rejected. An empty or unlisted code is accepted here, and the
                // service decides whether it is valid.
                throw new InvalidDataException("code is a required property for ShipmentServiceOptionsLabelMethod and cannot be null");
            }
            else
            {
                // Code is kept as the raw string sent to the service, so its leading zero must be
                // preserved: 01 is not the same as 1.
                this.Code = code;
            }
            // Description is optional. When null it is left out of the serialized output.
            this.Description = description;
        }
        
        /// <summary>
        /// Method Code. 01 - PDF//180//4x7//No Rotation, 02 - ZPL(for Thermal Printer)//200//4x6//180 Degree Rotation, 03 - EPL(for Thermal printer)//300//4x6//180 Degree Rotation, 04 - SPL(for Thermal printer)//300//4x6//180 Degree Rotation, GIF//200//4x7//No Rotation 
        /// </summary>
        /// <value>Method Code. 01 - PDF//180//4x7//No Rotation, 02 - ZPL(for Thermal Printer)//200//4x6//180 Degree Rotation, 03 - EPL(for Thermal printer)//300//4x6//180 Degree Rotation, 04 - SPL(for Thermal printer)//300//4x6//180 Degree Rotation, GIF//200//4x7//No Rotation </value>
        [DataMember(Name="Code", EmitDefaultValue=false)]
        public string Code { get; set; }

        /// <summary>
        /// Method Code Description
        /// </summary>
        /// <value>Method Code Description</value>
        [DataMember(Name="Description", EmitDefaultValue=false)]
        public string Description { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null Description prints as an empty value after its label.
            var sb = new StringBuilder();
            sb.Append("class ShipmentServiceOptionsLabelMethod {\n");
            sb.Append("  Code: ").Append(Code).Append("\n");
            sb.Append("  Description: ").Append(Description).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// The output uses the DataMember names, and a null Description is left out.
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
            return this.Equals(input as ShipmentServiceOptionsLabelMethod);
        }

        /// <summary>
        /// Returns true if ShipmentServiceOptionsLabelMethod instances are equal
        /// </summary>
        /// <param name="input">Instance of ShipmentServiceOptionsLabelMethod to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ShipmentServiceOptionsLabelMethod input)
        {
            // A null argument is never equal.
            if (input == null)
                return false;

            // Code and Description must both match ordinally and case-sensitively, so different
            // descriptions make two instances with the same code unequal.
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
            // Wrapping on overflow is intended, so this does not throw under checked builds.
            unchecked // Overflow is fine, just wrap
            {
                // If both members are null the result is 41. With only Code set and its hash c,
                // the result is 41 * 59 + c, which is 2419 + c.
                int hashCode = 41;
                if (this.Code != null)
                    hashCode = hashCode * 59 + this.Code.GetHashCode();
                if (this.Description != null)
                    hashCode = hashCode * 59 + this.Description.GetHashCode();
                // Code is combined first, then Description, and that order is part of the result.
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
            // This yields no results. The non-null rule for Code is enforced only in the
            // constructor, and the public setter can still assign null afterwards.
            yield break;
        }
    }

}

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
using SwaggerDateConverter = DorvaTor.External.UpsRest.SHIPPMENT.Client.SwaggerDateConverter;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model {
    /// <summary>
    /// ShipmentRequestLabelSpecification
    /// </summary>
    [DataContract]
    public class ShipmentRequestLabelSpecification : IEquatable<ShipmentRequestLabelSpecification>, IValidatableObject {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShipmentRequestLabelSpecification" /> class.
        /// </summary>
        /// <param name="labelImageFormat">labelImageFormat (required).</param>
        /// <param name="hTTPUserAgent">hTTPUserAgent.</param>
        /// <param name="labelStockSize">labelStockSize (required).</param>
        /// <param name="instruction">instruction.</param>
        /// <param name="characterSet">characterSet.</param>
        public ShipmentRequestLabelSpecification(LabelSpecificationLabelImageFormat labelImageFormat = default(LabelSpecificationLabelImageFormat), string hTTPUserAgent = default(string), LabelSpecificationLabelStockSize labelStockSize = default(LabelSpecificationLabelStockSize), List<LabelSpecificationInstruction> instruction = default(List<LabelSpecificationInstruction>), string characterSet = default(string))
        {
            // to ensure "labelImageFormat" is required (not null)
            if (labelImageFormat == null)
            {
                // Callers that omit this argument get the null default, so constructing without it
                // always throws rather than producing a half-filled instance.
                throw new InvalidDataException("labelImageFormat is a required property for ShipmentRequestLabelSpecification and cannot be null");
            }
            else
            {
                // The setter stays public, so this check holds only at construction; later
                // assignment can still put null here.
                this.LabelImageFormat = labelImageFormat;
            }

            // to ensure "labelStockSize" is required (not null)
            if (labelStockSize == null)
            {
                // The image format is checked first, so when both required values are null the
                // message names labelImageFormat.
                throw new InvalidDataException("labelStockSize is a required property for ShipmentRequestLabelSpecification and cannot be null");
            }
            else
            {
                this.LabelStockSize = labelStockSize;
            }

            // Optional values are stored as given, including null; with EmitDefaultValue=false a
            // null here is left out of the serialized data.
            this.HTTPUserAgent = hTTPUserAgent;
            // The list reference is kept, not copied, so later changes by the caller show through
            // this instance and its hash code.
            this.Instruction = instruction;
            this.CharacterSet = characterSet;
        }

        /// <summary>
        /// Gets or Sets LabelImageFormat
        /// </summary>
        [DataMember(Name="LabelImageFormat", EmitDefaultValue=false)]
        public LabelSpecificationLabelImageFormat LabelImageFormat { get; set; }

        /// <summary>
        /// Gets or Sets HTTPUserAgent
        /// </summary>
        [DataMember(Name="HTTPUserAgent", EmitDefaultValue=false)]
        public string HTTPUserAgent { get; set; }

        /// <summary>
        /// Gets or Sets LabelStockSize
        /// </summary>
        [DataMember(Name="LabelStockSize", EmitDefaultValue=false)]
        public LabelSpecificationLabelStockSize LabelStockSize { get; set; }

        /// <summary>
        /// Gets or Sets Instruction
        /// </summary>
        [DataMember(Name="Instruction", EmitDefaultValue=false)]
        public List<LabelSpecificationInstruction> Instruction { get; set; }

        /// <summary>
        /// Gets or Sets CharacterSet
        /// </summary>
        [DataMember(Name="CharacterSet", EmitDefaultValue=false)]
        public string CharacterSet { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()  {
            var sb = new StringBuilder();
            sb.Append("class ShipmentRequestLabelSpecification {\n");
            sb.Append("  LabelImageFormat: ").Append(LabelImageFormat).Append("\n");
            sb.Append("  HTTPUserAgent: ").Append(HTTPUserAgent).Append("\n");
            sb.Append("  LabelStockSize: ").Append(LabelStockSize).Append("\n");
            sb.Append("  Instruction: ").Append(Instruction).Append("\n");
            sb.Append("  CharacterSet: ").Append(CharacterSet).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson() {
            // Newtonsoft serialization goes through these members; ToString is only for display
            // and prints a list as its type name, not its items.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input) {
            return this.Equals(input as ShipmentRequestLabelSpecification);
        }

        /// <summary>
        /// Returns true if ShipmentRequestLabelSpecification instances are equal
        /// </summary>
        /// <param name="input">Instance of ShipmentRequestLabelSpecification to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ShipmentRequestLabelSpecification input) {
            if (input == null)
                return false;

            // Each pair is equal when both sides are null or the same reference, or when Equals
            // matches them; the Instruction list is compared item by item in order.
            return 
                (
                    this.LabelImageFormat == input.LabelImageFormat ||
                    (this.LabelImageFormat != null &&
                    this.LabelImageFormat.Equals(input.LabelImageFormat))
                ) && 
                (
                    this.HTTPUserAgent == input.HTTPUserAgent ||
                    (this.HTTPUserAgent != null &&
                    this.HTTPUserAgent.Equals(input.HTTPUserAgent))
                ) && 
                (
                    this.LabelStockSize == input.LabelStockSize ||
                    (this.LabelStockSize != null &&
                    this.LabelStockSize.Equals(input.LabelStockSize))
                ) && 
                (
                    this.Instruction == input.Instruction ||
                    this.Instruction != null &&
                    input.Instruction != null &&
                    this.Instruction.SequenceEqual(input.Instruction)
                ) && 
                (
                    this.CharacterSet == input.CharacterSet ||
                    (this.CharacterSet != null &&
                    this.CharacterSet.Equals(input.CharacterSet))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode() {
            unchecked // Overflow is fine, just wrap
            {
                // Starting at 41 and multiplying by 59 mixes each present value into the running
                // total; null members are skipped, not hashed as zero.
                int hashCode = 41;
                if (this.LabelImageFormat != null)
                    hashCode = hashCode * 59 + this.LabelImageFormat.GetHashCode();
                if (this.HTTPUserAgent != null)
                    hashCode = hashCode * 59 + this.HTTPUserAgent.GetHashCode();
                if (this.LabelStockSize != null)
                    hashCode = hashCode * 59 + this.LabelStockSize.GetHashCode();
                // This uses the list's own reference hash, so two lists that SequenceEqual treats
                // as equal can still give different hash codes.
                if (this.Instruction != null)
                    hashCode = hashCode * 59 + this.Instruction.GetHashCode();
                if (this.CharacterSet != null)
                    hashCode = hashCode * 59 + this.CharacterSet.GetHashCode();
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
            // No rules beyond the constructor's null checks are enforced, so validation always
            // reports success.
            yield break;
        }
    }
}

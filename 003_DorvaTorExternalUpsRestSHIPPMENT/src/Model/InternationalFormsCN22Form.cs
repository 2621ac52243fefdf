namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.IO;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Text;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// The container for detailed definition of Document was defined in CN22 form.
    /// </summary>
    [DataContract]
    public class InternationalFormsCN22Form : IEquatable<InternationalFormsCN22Form>, IValidatableObject
    {
        /// <summary>
        /// Throws InvalidDataException on the first required argument that is null, checked in the
        /// order labelSize, printsPerPage, labelPrintType, cN22Type, cN22Content. Later arguments
        /// are not examined once one fails. Empty strings and an empty list pass, because only null
        /// is rejected.
        /// </summary>
        public InternationalFormsCN22Form(string labelSize = default(string), string printsPerPage = default(string), string labelPrintType = default(string), string cN22Type = default(string), string cN22OtherDescription = default(string), string foldHereText = default(string), List<CN22FormCN22Content> cN22Content = default(List<CN22FormCN22Content>))
        {
            // This check has no leading comment, unlike the ones after it, but it enforces the
            // same rule: labelSize must not be null.
            if (labelSize == null)
            {   
                throw new InvalidDataException("labelSize is a required property for InternationalFormsCN22Form and cannot be null");
            }
            else
            {
                this.LabelSize = labelSize;
            }
            // to ensure "printsPerPage" is required (not null)
            if (printsPerPage == null)
            {   
                throw new InvalidDataException("printsPerPage is a required property for InternationalFormsCN22Form and cannot be null");
            }
            else
            {
                this.PrintsPerPage = printsPerPage;
            }
            // to ensure "labelPrintType" is required (not null)
            if (labelPrintType == null)
            {   
                throw new InvalidDataException("labelPrintType is a required property for InternationalFormsCN22Form and cannot be null");
            }
            else
            {
                this.LabelPrintType = labelPrintType;
            }
            // to ensure "cN22Type" is required (not null)
            if (cN22Type == null)
            {   
                throw new InvalidDataException("cN22Type is a required property for InternationalFormsCN22Form and cannot be null");
            }
            else
            {
                this.CN22Type = cN22Type;
            }
            // to ensure "cN22Content" is required (not null)
            if (cN22Content == null)
            {   
                throw new InvalidDataException("cN22Content is a required property for InternationalFormsCN22Form and cannot be null");
            }
            else
            {
                // The list reference is stored as given, so changes the caller makes to that list
                // later also show up here.
                this.CN22Content = cN22Content;
            }
            // CN22OtherDescription and FoldHereText are optional and may be null. A null value is
            // left out of the JSON because EmitDefaultValue is false.
            this.CN22OtherDescription = cN22OtherDescription;
            this.FoldHereText = foldHereText;
        }

        /// <summary>
        /// Gets or Sets LabelSize
        /// </summary>
        [DataMember(Name = "LabelSize", EmitDefaultValue = false)]
        public string LabelSize { get; set; }

        /// <summary>
        /// Gets or Sets PrintsPerPage
        /// </summary>
        [DataMember(Name = "PrintsPerPage", EmitDefaultValue = false)]
        public string PrintsPerPage { get; set; }

        /// <summary>
        /// Gets or Sets LabelPrintType
        /// </summary>
        [DataMember(Name = "LabelPrintType", EmitDefaultValue = false)]
        public string LabelPrintType { get; set; }

        /// <summary>
        /// Gets or Sets CN22Type
        /// </summary>
        [DataMember(Name = "CN22Type", EmitDefaultValue = false)]
        public string CN22Type { get; set; }

        /// <summary>
        /// Gets or Sets CN22OtherDescription
        /// </summary>
        [DataMember(Name = "CN22OtherDescription", EmitDefaultValue = false)]
        public string CN22OtherDescription { get; set; }

        /// <summary>
        /// Gets or Sets FoldHereText
        /// </summary>
        [DataMember(Name = "FoldHereText", EmitDefaultValue = false)]
        public string FoldHereText { get; set; }

        /// <summary>
        /// Gets or Sets CN22Content
        /// </summary>
        [DataMember(Name = "CN22Content", EmitDefaultValue = false)]
        public List<CN22FormCN22Content> CN22Content { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class InternationalFormsCN22Form {\n");
            sb.Append("  LabelSize: ").Append(LabelSize).Append("\n");
            sb.Append("  PrintsPerPage: ").Append(PrintsPerPage).Append("\n");
            sb.Append("  LabelPrintType: ").Append(LabelPrintType).Append("\n");
            sb.Append("  CN22Type: ").Append(CN22Type).Append("\n");
            sb.Append("  CN22OtherDescription: ").Append(CN22OtherDescription).Append("\n");
            sb.Append("  FoldHereText: ").Append(FoldHereText).Append("\n");
            // A List has no overriding ToString, so this line prints the list's type name rather
            // than its items.
            sb.Append("  CN22Content: ").Append(CN22Content).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
        
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Newtonsoft.Json follows the DataContract and DataMember attributes here. Only
            // members marked DataMember are written, under the names given, and null members are
            // omitted.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // When input is null or another type, the cast gives null and the typed overload
            // returns false.
            return this.Equals(input as InternationalFormsCN22Form);
        }

        /// <summary>
        /// Returns true if InternationalFormsCN22Form instances are equal
        /// </summary>
        /// <param name="input">Instance of InternationalFormsCN22Form to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(InternationalFormsCN22Form input)
        {
            if (input == null)
                return false;

            // Each member matches when both sides hold the same reference, including both being
            // null, or when this side is non-null and equal by value. CN22Content is compared item
            // by item in order, so lists with the same items in another order are not equal.
            return 
                (
                    this.LabelSize == input.LabelSize ||
                    (this.LabelSize != null &&
                    this.LabelSize.Equals(input.LabelSize))
                ) && 
                (
                    this.PrintsPerPage == input.PrintsPerPage ||
                    (this.PrintsPerPage != null &&
                    this.PrintsPerPage.Equals(input.PrintsPerPage))
                ) && 
                (
                    this.LabelPrintType == input.LabelPrintType ||
                    (this.LabelPrintType != null &&
                    this.LabelPrintType.Equals(input.LabelPrintType))
                ) && 
                (
                    this.CN22Type == input.CN22Type ||
                    (this.CN22Type != null &&
                    this.CN22Type.Equals(input.CN22Type))
                ) && 
                (
                    this.CN22OtherDescription == input.CN22OtherDescription ||
                    (this.CN22OtherDescription != null &&
                    this.CN22OtherDescription.Equals(input.CN22OtherDescription))
                ) && 
                (
                    this.FoldHereText == input.FoldHereText ||
                    (this.FoldHereText != null &&
                    this.FoldHereText.Equals(input.FoldHereText))
                ) && 
                (
                    this.CN22Content == input.CN22Content ||
                    this.CN22Content != null &&
                    input.CN22Content != null &&
                    this.CN22Content.SequenceEqual(input.CN22Content)
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Unchecked lets the multiply-and-add wrap past int.MaxValue instead of throwing
            // OverflowException.
            unchecked // Overflow is fine, just wrap
            {
                // Each non-null member folds in as hash*59 + memberHash, starting from 41. With
                // only LabelSize set, the result is 41*59 + h = 2419 + h. With every member null,
                // it stays 41.
                int hashCode = 41;
                if (this.LabelSize != null)
                    hashCode = hashCode * 59 + this.LabelSize.GetHashCode();
                if (this.PrintsPerPage != null)
                    hashCode = hashCode * 59 + this.PrintsPerPage.GetHashCode();
                if (this.LabelPrintType != null)
                    hashCode = hashCode * 59 + this.LabelPrintType.GetHashCode();
                if (this.CN22Type != null)
                    hashCode = hashCode * 59 + this.CN22Type.GetHashCode();
                if (this.CN22OtherDescription != null)
                    hashCode = hashCode * 59 + this.CN22OtherDescription.GetHashCode();
                if (this.FoldHereText != null)
                    hashCode = hashCode * 59 + this.FoldHereText.GetHashCode();
                // The list contributes its own GetHashCode, not a combination of its items'
                // hashes.
                if (this.CN22Content != null)
                    hashCode = hashCode * 59 + this.CN22Content.GetHashCode();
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
            // Yields no results, so validation through IValidatableObject always succeeds for this
            // type.
            yield break;
        }
    }
}

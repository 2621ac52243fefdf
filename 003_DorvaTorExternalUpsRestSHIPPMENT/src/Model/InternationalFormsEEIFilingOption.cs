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
    /// The container for detailed definition of EEIFilingOption.
    /// </summary>
    [DataContract]
    public class InternationalFormsEEIFilingOption : IEquatable<InternationalFormsEEIFilingOption>, IValidatableObject
    {
        /// <summary>
        /// Only code is required, and a null code throws InvalidDataException. The email,
        /// description and both filed options may be null and are stored as given.
        /// </summary>
        public InternationalFormsEEIFilingOption(string code = default(string), string eMailAddress = default(string), string description = default(string), EEIFilingOptionUPSFiled uPSFiled = default(EEIFilingOptionUPSFiled), EEIFilingOptionShipperFiled shipperFiled = default(EEIFilingOptionShipperFiled))
        {
            // to ensure "code" is required (not null)
            if (code == null)
            {   
                throw new InvalidDataException("code is a required property for InternationalFormsEEIFilingOption and cannot be null");
            }
            else
            {
                this.Code = code;
            }
            // The optional members are assigned only after code has passed its check, so a failed
            // construction leaves nothing partly set for the caller to see.
            this.EMailAddress = eMailAddress;
            this.Description = description;
            this.UPSFiled = uPSFiled;
            this.ShipperFiled = shipperFiled;
        }
        
        /// <summary>
        /// Gets or Sets Code
        /// </summary>
        [DataMember(Name = "Code", EmitDefaultValue = false)]
        public string Code { get; set; }

        /// <summary>
        /// Gets or Sets EMailAddress
        /// </summary>
        [DataMember(Name = "EMailAddress", EmitDefaultValue = false)]
        public string EMailAddress { get; set; }

        /// <summary>
        /// Gets or Sets Description
        /// </summary>
        [DataMember(Name = "Description", EmitDefaultValue = false)]
        public string Description { get; set; }

        /// <summary>
        /// Gets or Sets UPSFiled
        /// </summary>
        [DataMember(Name = "UPSFiled", EmitDefaultValue = false)]
        public EEIFilingOptionUPSFiled UPSFiled { get; set; }

        /// <summary>
        /// Gets or Sets ShipperFiled
        /// </summary>
        [DataMember(Name = "ShipperFiled", EmitDefaultValue = false)]
        public EEIFilingOptionShipperFiled ShipperFiled { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class InternationalFormsEEIFilingOption {\n");
            sb.Append("  Code: ").Append(Code).Append("\n");
            sb.Append("  EMailAddress: ").Append(EMailAddress).Append("\n");
            sb.Append("  Description: ").Append(Description).Append("\n");
            // The nested UPSFiled and ShipperFiled objects appear through their own ToString.
            sb.Append("  UPSFiled: ").Append(UPSFiled).Append("\n");
            sb.Append("  ShipperFiled: ").Append(ShipperFiled).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
        
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Optional members that are null are left out of the JSON because EmitDefaultValue is
            // false.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null argument or one of another type results in false.
            return this.Equals(input as InternationalFormsEEIFilingOption);
        }

        /// <summary>
        /// Returns true if InternationalFormsEEIFilingOption instances are equal
        /// </summary>
        /// <param name="input">Instance of InternationalFormsEEIFilingOption to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(InternationalFormsEEIFilingOption input)
        {
            if (input == null)
                return false;

            // Strings use ordinal comparison, so the email is case-sensitive here. The nested
            // filed objects are compared through their own Equals.
            return 
                (
                    this.Code == input.Code ||
                    (this.Code != null &&
                    this.Code.Equals(input.Code))
                ) && 
                (
                    this.EMailAddress == input.EMailAddress ||
                    (this.EMailAddress != null &&
                    this.EMailAddress.Equals(input.EMailAddress))
                ) && 
                (
                    this.Description == input.Description ||
                    (this.Description != null &&
                    this.Description.Equals(input.Description))
                ) && 
                (
                    this.UPSFiled == input.UPSFiled ||
                    (this.UPSFiled != null &&
                    this.UPSFiled.Equals(input.UPSFiled))
                ) && 
                (
                    this.ShipperFiled == input.ShipperFiled ||
                    (this.ShipperFiled != null &&
                    this.ShipperFiled.Equals(input.ShipperFiled))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Unchecked lets the hash wrap on overflow instead of throwing.
            unchecked // Overflow is fine, just wrap
            {
                // Null members are skipped. With only Code set, the hash is 2419 plus the hash of
                // Code.
                int hashCode = 41;
                if (this.Code != null)
                    hashCode = hashCode * 59 + this.Code.GetHashCode();
                if (this.EMailAddress != null)
                    hashCode = hashCode * 59 + this.EMailAddress.GetHashCode();
                if (this.Description != null)
                    hashCode = hashCode * 59 + this.Description.GetHashCode();
                if (this.UPSFiled != null)
                    hashCode = hashCode * 59 + this.UPSFiled.GetHashCode();
                if (this.ShipperFiled != null)
                    hashCode = hashCode * 59 + this.ShipperFiled.GetHashCode();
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
            // Yields nothing, so this type never reports a validation error.
            yield break;
        }
    }
}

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
    /// **For return label: UPS populates these fields with required by security measures information.**
    /// </summary>
    [DataContract]
    public partial class ShipmentShipFrom :  IEquatable<ShipmentShipFrom>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShipmentShipFrom" /> class.
        /// </summary>
        /// <param name="name">Name of consignee&#39;s company or consignee (required).</param>
        /// <param name="attentionName">Name of consignee&#39;s point of contact..</param>
        /// <param name="companyDisplayableName">Company name to print on the label..</param>
        /// <param name="taxIdentificationNumber">VAT Identification Number.  First two positions must be language ISO code, followed by colon (:) and Tax ID Number..</param>
        /// <param name="taxIDType">taxIDType.</param>
        /// <param name="phone">phone.</param>
        /// <param name="faxNumber">Fax number..</param>
        /// <param name="address">address (required).</param>
        /// <param name="vendorInfo">vendorInfo.</param>
        public ShipmentShipFrom(string name = default(string), string attentionName = default(string), string companyDisplayableName = default(string), string taxIdentificationNumber = default(string), ShipFromTaxIDType taxIDType = default(ShipFromTaxIDType), ShipFromPhone phone = default(ShipFromPhone), string faxNumber = default(string), ShipFromAddress address = default(ShipFromAddress), ShipFromVendorInfo vendorInfo = default(ShipFromVendorInfo))
        {
            // to ensure "name" is required (not null)
            if (name == null)
            {
                // Name is checked before Address, so when both are null the error names name. Only
                // null is rejected; an empty string passes.
                throw new InvalidDataException("name is a required property for ShipmentShipFrom and cannot be null");
            }
            else
            {
                this.Name = name;
            }
            // to ensure "address" is required (not null)
            if (address == null)
            {
                // A null address throws before the optional fields are assigned, so no partially
                // filled object escapes.
                throw new InvalidDataException("address is a required property for ShipmentShipFrom and cannot be null");
            }
            else
            {
                // Name and Address can still be set to null later through their public setters;
                // that is checked neither here nor in Validate.
                this.Address = address;
            }
            // Optional fields are stored as given; null ones are left out of the serialized
            // output.
            this.AttentionName = attentionName;
            this.CompanyDisplayableName = companyDisplayableName;
            // The expected layout of the tax number described on the property is not checked
            // anywhere in this class.
            this.TaxIdentificationNumber = taxIdentificationNumber;
            this.TaxIDType = taxIDType;
            this.Phone = phone;
            this.FaxNumber = faxNumber;
            this.VendorInfo = vendorInfo;
        }
        
        /// <summary>
        /// Name of consignee&#39;s company or consignee
        /// </summary>
        /// <value>Name of consignee&#39;s company or consignee</value>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }

        /// <summary>
        /// Name of consignee&#39;s point of contact.
        /// </summary>
        /// <value>Name of consignee&#39;s point of contact.</value>
        [DataMember(Name="AttentionName", EmitDefaultValue=false)]
        public string AttentionName { get; set; }

        /// <summary>
        /// Company name to print on the label.
        /// </summary>
        /// <value>Company name to print on the label.</value>
        [DataMember(Name="CompanyDisplayableName", EmitDefaultValue=false)]
        public string CompanyDisplayableName { get; set; }

        /// <summary>
        /// VAT Identification Number.  First two positions must be language ISO code, followed by colon (:) and Tax ID Number.
        /// </summary>
        /// <value>VAT Identification Number.  First two positions must be language ISO code, followed by colon (:) and Tax ID Number.</value>
        [DataMember(Name="TaxIdentificationNumber", EmitDefaultValue=false)]
        public string TaxIdentificationNumber { get; set; }

        /// <summary>
        /// Gets or Sets TaxIDType
        /// </summary>
        [DataMember(Name="TaxIDType", EmitDefaultValue=false)]
        public ShipFromTaxIDType TaxIDType { get; set; }

        /// <summary>
        /// Gets or Sets Phone
        /// </summary>
        [DataMember(Name="Phone", EmitDefaultValue=false)]
        public ShipFromPhone Phone { get; set; }

        /// <summary>
        /// Fax number.
        /// </summary>
        /// <value>Fax number.</value>
        [DataMember(Name="FaxNumber", EmitDefaultValue=false)]
        public string FaxNumber { get; set; }

        /// <summary>
        /// Gets or Sets Address
        /// </summary>
        [DataMember(Name="Address", EmitDefaultValue=false)]
        public ShipFromAddress Address { get; set; }

        /// <summary>
        /// Gets or Sets VendorInfo
        /// </summary>
        [DataMember(Name="VendorInfo", EmitDefaultValue=false)]
        public ShipFromVendorInfo VendorInfo { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class ShipmentShipFrom {\n");
            // Nested members are appended through their own ToString, so their text appears inline
            // after the label; null members append nothing.
            sb.Append("  Name: ").Append(Name).Append("\n");
            sb.Append("  AttentionName: ").Append(AttentionName).Append("\n");
            sb.Append("  CompanyDisplayableName: ").Append(CompanyDisplayableName).Append("\n");
            sb.Append("  TaxIdentificationNumber: ").Append(TaxIdentificationNumber).Append("\n");
            sb.Append("  TaxIDType: ").Append(TaxIDType).Append("\n");
            sb.Append("  Phone: ").Append(Phone).Append("\n");
            sb.Append("  FaxNumber: ").Append(FaxNumber).Append("\n");
            sb.Append("  Address: ").Append(Address).Append("\n");
            sb.Append("  VendorInfo: ").Append(VendorInfo).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Only non-null members appear in the JSON, under their DataMember names.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Any other type, or null, becomes null through "as" and compares unequal.
            return this.Equals(input as ShipmentShipFrom);
        }

        /// <summary>
        /// Returns true if ShipmentShipFrom instances are equal
        /// </summary>
        /// <param name="input">Instance of ShipmentShipFrom to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ShipmentShipFrom input)
        {
            if (input == null)
                return false;

            // All nine members must match, strings by ordinal value and nested objects through
            // their own Equals, for two sender records to be equal.
            return 
                (
                    this.Name == input.Name ||
                    (this.Name != null &&
                    this.Name.Equals(input.Name))
                ) && 
                (
                    this.AttentionName == input.AttentionName ||
                    (this.AttentionName != null &&
                    this.AttentionName.Equals(input.AttentionName))
                ) && 
                (
                    this.CompanyDisplayableName == input.CompanyDisplayableName ||
                    (this.CompanyDisplayableName != null &&
                    this.CompanyDisplayableName.Equals(input.CompanyDisplayableName))
                ) && 
                (
                    this.TaxIdentificationNumber == input.TaxIdentificationNumber ||
                    (this.TaxIdentificationNumber != null &&
                    this.TaxIdentificationNumber.Equals(input.TaxIdentificationNumber))
                ) && 
                (
                    this.TaxIDType == input.TaxIDType ||
                    (this.TaxIDType != null &&
                    this.TaxIDType.Equals(input.TaxIDType))
                ) && 
                (
                    this.Phone == input.Phone ||
                    (this.Phone != null &&
                    this.Phone.Equals(input.Phone))
                ) && 
                (
                    this.FaxNumber == input.FaxNumber ||
                    (this.FaxNumber != null &&
                    this.FaxNumber.Equals(input.FaxNumber))
                ) && 
                (
                    this.Address == input.Address ||
                    (this.Address != null &&
                    this.Address.Equals(input.Address))
                ) && 
                (
                    this.VendorInfo == input.VendorInfo ||
                    (this.VendorInfo != null &&
                    this.VendorInfo.Equals(input.VendorInfo))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The chain of nine multiply-adds overflows quickly, so unchecked lets it wrap instead
            // of throwing.
            unchecked // Overflow is fine, just wrap
            {
                // Seed 41, then hash * 59 + member hash per non-null member; with only Name and
                // Address set the result is (41 * 59 + hash(Name)) * 59 + hash(Address). Nested
                // members contribute through their own GetHashCode, so hashing stays consistent
                // with Equals only if those types keep their Equals and GetHashCode in step.
                int hashCode = 41;
                if (this.Name != null)
                    hashCode = hashCode * 59 + this.Name.GetHashCode();
                if (this.AttentionName != null)
                    hashCode = hashCode * 59 + this.AttentionName.GetHashCode();
                if (this.CompanyDisplayableName != null)
                    hashCode = hashCode * 59 + this.CompanyDisplayableName.GetHashCode();
                if (this.TaxIdentificationNumber != null)
                    hashCode = hashCode * 59 + this.TaxIdentificationNumber.GetHashCode();
                if (this.TaxIDType != null)
                    hashCode = hashCode * 59 + this.TaxIDType.GetHashCode();
                if (this.Phone != null)
                    hashCode = hashCode * 59 + this.Phone.GetHashCode();
                if (this.FaxNumber != null)
                    hashCode = hashCode * 59 + this.FaxNumber.GetHashCode();
                if (this.Address != null)
                    hashCode = hashCode * 59 + this.Address.GetHashCode();
                if (this.VendorInfo != null)
                    hashCode = hashCode * 59 + this.VendorInfo.GetHashCode();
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
            // Always succeeds; the non-null rules for Name and Address live only in the
            // constructor.
            yield break;
        }
    }
}

using System;
using System.Linq;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model {
  /// <summary>
  /// Shipment Shipper
/// </summary>
  [DataContract]
  public class ShipmentShipper :  IEquatable<ShipmentShipper>, IValidatableObject
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="ShipmentShipper" /> class.
    /// </summary>
    public ShipmentShipper() { }
    /// <summary>
    /// Initializes a new instance of the <see cref="ShipmentShipper" /> class.
    /// </summary>
    /// <param name="name">Shipper name (required).</param>
    /// <param name="attentionName">Name of the shipper (required).</param>
    /// <param name="companyDisplayableName">Required.</param>
    /// <param name="taxIdentificationNumber">To specify the shippers Tax ID number in the Special Commodity TaxIDNumberShipper data area (element), use the ShipperTaxIdentificationNumber (element)..</param>
    /// <param name="phone">Phone (required).</param>
    /// <param name="shipperNumber">Shipper Number (required).</param>
    /// <param name="faxNumber">FaxNumber.</param>
    /// <param name="eMailAddress">EMailAddress.</param>
    /// <param name="address">Address (required).</param>
    public ShipmentShipper(string name = null, string attentionName = null, string companyDisplayableName = null, string taxIdentificationNumber = null, ShipperPhone phone = null, string shipperNumber = null, string faxNumber = null, string eMailAddress = null, ShipperAddress address = null)
    {
      // to ensure "name" is required (not null)
      if (name == null) {
        // The three required members are checked in this order: name, shipperNumber, then address.
        // The first missing one is the one reported. A non-null empty string passes the check.
        throw new InvalidDataException("name is a required property for ShipmentShipper and cannot be null");
      } else {
        this.Name = name;
      }
      // to ensure "shipperNumber" is required (not null)
      if (shipperNumber == null) {
        // This is only reached when name was non-null, so a failure here means name was valid and
        // shipperNumber was missing.
        throw new InvalidDataException("shipperNumber is a required property for ShipmentShipper and cannot be null");
      } else {
        this.ShipperNumber = shipperNumber;
      }
      // to ensure "address" is required (not null)
      if (address == null) {
        // Address is the last required check. When it throws, the half-built instance is
        // discarded, so the assignments already made have no lasting effect.
        throw new InvalidDataException("address is a required property for ShipmentShipper and cannot be null");
      } else {
        this.Address = address;
      }
      // The remaining members are optional, including Phone and AttentionName despite their
      // parameter docs. A null here is stored as is and omitted from the serialized output.
      this.AttentionName = attentionName;
      this.CompanyDisplayableName = companyDisplayableName;
      this.TaxIdentificationNumber = taxIdentificationNumber;
      this.Phone = phone;
      this.FaxNumber = faxNumber;
      this.EMailAddress = eMailAddress;
    }
    
    /// <summary>
    /// Shipper name
    /// </summary>
    /// <value>Shipper name</value>
    [DataMember(Name="Name", EmitDefaultValue=false)]
    public string Name { get; set; }

    /// <summary>
    /// Name of the shipper
    /// </summary>
    /// <value>Name of the shipper</value>
    [DataMember(Name="AttentionName", EmitDefaultValue=false)]
    public string AttentionName { get; set; }

    /// <summary>
    /// Gets or Sets CompanyDisplayableName
    /// </summary>
    [DataMember(Name="CompanyDisplayableName", EmitDefaultValue=false)]
    public string CompanyDisplayableName { get; set; }

    /// <summary>
    /// To specify the shippers Tax ID number in the Special Commodity TaxIDNumberShipper data area (element), use the ShipperTaxIdentificationNumber (element).
    /// </summary>
    /// <value>To specify the shippers Tax ID number in the Special Commodity TaxIDNumberShipper data area (element), use the ShipperTaxIdentificationNumber (element).</value>
    [DataMember(Name="TaxIdentificationNumber", EmitDefaultValue=false)]
    public string TaxIdentificationNumber { get; set; }

    /// <summary>
    /// Phone
    /// </summary>
    /// <value>Phone</value>
    [DataMember(Name="Phone", EmitDefaultValue=false)]
    public ShipperPhone Phone { get; set; }

    /// <summary>
    /// Shipper Number
    /// </summary>
    /// <value>Shipper Number</value>
    [DataMember(Name="ShipperNumber", EmitDefaultValue=false)]
    public string ShipperNumber { get; set; }

    /// <summary>
    /// Gets or Sets FaxNumber
    /// </summary>
    [DataMember(Name="FaxNumber", EmitDefaultValue=false)]
    public string FaxNumber { get; set; }

    /// <summary>
    /// Gets or Sets EMailAddress
    /// </summary>
    [DataMember(Name="EMailAddress", EmitDefaultValue=false)]
    public string EMailAddress { get; set; }

    /// <summary>
    /// Address
    /// </summary>
    /// <value>Address</value>
    [DataMember(Name="Address", EmitDefaultValue=false)]
    public ShipperAddress Address { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()  {
      // Phone and Address are printed through their own ToString, so the nested text follows this
      // class's indentation only as far as those types format it.
      var sb = new StringBuilder();
      sb.Append("class ShipmentShipper {\n");
      sb.Append("  Name: ").Append(Name).Append("\n");
      sb.Append("  AttentionName: ").Append(AttentionName).Append("\n");
      sb.Append("  CompanyDisplayableName: ").Append(CompanyDisplayableName).Append("\n");
      sb.Append("  TaxIdentificationNumber: ").Append(TaxIdentificationNumber).Append("\n");
      sb.Append("  Phone: ").Append(Phone).Append("\n");
      sb.Append("  ShipperNumber: ").Append(ShipperNumber).Append("\n");
      sb.Append("  FaxNumber: ").Append(FaxNumber).Append("\n");
      sb.Append("  EMailAddress: ").Append(EMailAddress).Append("\n");
      sb.Append("  Address: ").Append(Address).Append("\n");
      sb.Append("}\n");
      return sb.ToString();
    }
  
    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public virtual string ToJson()  {
      return JsonConvert.SerializeObject(this, Formatting.Indented);
    }

    /// <summary>
    /// Returns true if objects are equal
    /// </summary>
    /// <param name="input">Object to be compared</param>
    /// <returns>Boolean</returns>
    public override bool Equals(object input)  {
      // The "as" cast turns a null or a non-ShipmentShipper argument into null, which the typed
      // overload reports as unequal.
      return Equals(input as ShipmentShipper);
    }

    /// <summary>
    /// Returns true if ShipmentShipper instances are equal
    /// </summary>
    /// <param name="input">Instance of ShipmentShipper to be compared</param>
    /// <returns>Boolean</returns>
    public bool Equals(ShipmentShipper input)  {
      if (input == null)
        return false;

      // The null-safe, ordinal string comparison is applied to every member. Phone and Address
      // defer to their own Equals, so their equality rules carry through to this comparison.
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
          this.Phone == input.Phone ||
          (this.Phone != null &&
          this.Phone.Equals(input.Phone))
        ) && 
        (
          this.ShipperNumber == input.ShipperNumber ||
          (this.ShipperNumber != null &&
          this.ShipperNumber.Equals(input.ShipperNumber))
        ) && 
        (
          this.FaxNumber == input.FaxNumber ||
          (this.FaxNumber != null &&
          this.FaxNumber.Equals(input.FaxNumber))
        ) && 
        (
          this.EMailAddress == input.EMailAddress ||
          (this.EMailAddress != null &&
          this.EMailAddress.Equals(input.EMailAddress))
        ) && 
        (
          this.Address == input.Address ||
          (this.Address != null &&
          this.Address.Equals(input.Address))
        );
    }

    /// <summary>
    /// Gets the hash code
    /// </summary>
    /// <returns>Hash code</returns>
    public override int GetHashCode()  {
      unchecked // Overflow is fine, just wrap
      {
        // This uses the same 41 and 59 scheme as the other models. Null members are skipped, so an
        // object with only the three required members hashes over those three.
        int hashCode = 41;
        if (this.Name != null)
          hashCode = hashCode * 59 + this.Name.GetHashCode();
        if (this.AttentionName != null)
          hashCode = hashCode * 59 + this.AttentionName.GetHashCode();
        if (this.CompanyDisplayableName != null)
          hashCode = hashCode * 59 + this.CompanyDisplayableName.GetHashCode();
        if (this.TaxIdentificationNumber != null)
          hashCode = hashCode * 59 + this.TaxIdentificationNumber.GetHashCode();
        if (this.Phone != null)
          hashCode = hashCode * 59 + this.Phone.GetHashCode();
        if (this.ShipperNumber != null)
          hashCode = hashCode * 59 + this.ShipperNumber.GetHashCode();
        if (this.FaxNumber != null)
          hashCode = hashCode * 59 + this.FaxNumber.GetHashCode();
        if (this.EMailAddress != null)
          hashCode = hashCode * 59 + this.EMailAddress.GetHashCode();
        if (this.Address != null)
          hashCode = hashCode * 59 + this.Address.GetHashCode();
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
      // No validation is done here. The only enforced rules are the constructor's null checks, and
      // the parameterless constructor and public setters bypass those.
      yield break;
    }
  }
}

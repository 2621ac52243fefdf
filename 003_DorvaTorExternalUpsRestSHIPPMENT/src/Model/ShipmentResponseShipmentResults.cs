/*
 * Holds the shipment-results part of a shipment response as a data contract, so JSON member names
 * come from the DataMember attributes and null members are left out on serialization. The class
 * declares no constructor, so every one of its 22 properties starts null and none is required,
 * unlike the nested models that throw in their constructors. The Disclaimer, PackageResults and
 * ControlLogReceipt lists are read and written through the converter types named in their
 * JsonConverter attributes. ToString, ToJson, Equals and GetHashCode each walk the same properties
 * in the same order. Adding a property means updating all four, or equality and hashing stop
 * agreeing.
 */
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
    /// Container for all RateResult information returned in the response
    /// </summary>
    [DataContract]
    public class ShipmentResponseShipmentResults : IEquatable<ShipmentResponseShipmentResults>, IValidatableObject
    {
        /// <summary>
        /// Gets or Sets Disclaimer
        /// </summary>
        [DataMember(Name="Disclaimer", EmitDefaultValue=false)]
        [JsonConverter(typeof(ShipmentResultsDisclaimerKonwerter))]
        public List<ShipmentResultsDisclaimer> Disclaimer { get; set; }

        /// <summary>
        /// Gets or Sets ShipmentCharges
        /// </summary>
        [DataMember(Name="ShipmentCharges", EmitDefaultValue=false)]
        public ShipmentResultsShipmentCharges ShipmentCharges { get; set; }

        /// <summary>
        /// Gets or Sets NegotiatedRateCharges
        /// </summary>
        [DataMember(Name="NegotiatedRateCharges", EmitDefaultValue=false)]
        public ShipmentResultsNegotiatedRateCharges NegotiatedRateCharges { get; set; }

        /// <summary>
        /// Gets or Sets FRSShipmentData
        /// </summary>
        [DataMember(Name="FRSShipmentData", EmitDefaultValue=false)]
        public ShipmentResultsFRSShipmentData FRSShipmentData { get; set; }

        /// <summary>
        /// Gets or Sets RatingMethod
        /// </summary>
        [DataMember(Name="RatingMethod", EmitDefaultValue=false)]
        public string RatingMethod { get; set; }

        /// <summary>
        /// Gets or Sets BillableWeightCalculationMethod
        /// </summary>
        [DataMember(Name="BillableWeightCalculationMethod", EmitDefaultValue=false)]
        public string BillableWeightCalculationMethod { get; set; }

        /// <summary>
        /// Gets or Sets BillingWeight
        /// </summary>
        [DataMember(Name="BillingWeight", EmitDefaultValue=false)]
        public ShipmentResultsBillingWeight BillingWeight { get; set; }

        /// <summary>
        /// Gets or Sets ShipmentIdentificationNumber
        /// </summary>
        [DataMember(Name="ShipmentIdentificationNumber", EmitDefaultValue=false)]
        public string ShipmentIdentificationNumber { get; set; }

        /// <summary>
        /// Gets or Sets MIDualReturnShipmentKey
        /// </summary>
        [DataMember(Name="MIDualReturnShipmentKey", EmitDefaultValue=false)]
        public string MIDualReturnShipmentKey { get; set; }

        /// <summary>
        /// Gets or Sets BarCodeImage
        /// </summary>
        [DataMember(Name="BarCodeImage", EmitDefaultValue=false)]
        public string BarCodeImage { get; set; }

        /// <summary>
        /// Gets or Sets PackageResults
        /// </summary>
        [DataMember(Name="PackageResults", EmitDefaultValue=false)]
        [JsonConverter(typeof(ShipmentResultsPackageResultsKonwerter))]
        public List<ShipmentResultsPackageResults> PackageResults { get; set; }

        /// <summary>
        /// Gets or Sets ControlLogReceipt
        /// </summary>
        [DataMember(Name="ControlLogReceipt", EmitDefaultValue=false)]
        [JsonConverter(typeof(ShipmentResultsControlLogReceiptJsonConverter))]
        public List<ShipmentResultsControlLogReceipt> ControlLogReceipt { get; set; }

        /// <summary>
        /// Gets or Sets Form
        /// </summary>
        [DataMember(Name="Form", EmitDefaultValue=false)]
        public ShipmentResultsForm Form { get; set; }

        /// <summary>
        /// Gets or Sets CODTurnInPage
        /// </summary>
        [DataMember(Name="CODTurnInPage", EmitDefaultValue=false)]
        public ShipmentResultsCODTurnInPage CODTurnInPage { get; set; }

        /// <summary>
        /// Gets or Sets HighValueReport
        /// </summary>
        [DataMember(Name="HighValueReport", EmitDefaultValue=false)]
        public ShipmentResultsHighValueReport HighValueReport { get; set; }

        /// <summary>
        /// Gets or Sets LabelURL
        /// </summary>
        [DataMember(Name="LabelURL", EmitDefaultValue=false)]
        public string LabelURL { get; set; }

        /// <summary>
        /// Gets or Sets LocalLanguageLabelURL
        /// </summary>
        [DataMember(Name="LocalLanguageLabelURL", EmitDefaultValue=false)]
        public string LocalLanguageLabelURL { get; set; }

        /// <summary>
        /// Gets or Sets ReceiptURL
        /// </summary>
        [DataMember(Name="ReceiptURL", EmitDefaultValue=false)]
        public string ReceiptURL { get; set; }

        /// <summary>
        /// Gets or Sets LocalLanguageReceiptURL
        /// </summary>
        [DataMember(Name="LocalLanguageReceiptURL", EmitDefaultValue=false)]
        public string LocalLanguageReceiptURL { get; set; }

        /// <summary>
        /// Gets or Sets DGPaperImage
        /// </summary>
        [DataMember(Name="DGPaperImage", EmitDefaultValue=false)]
        public List<string> DGPaperImage { get; set; }

        /// <summary>
        /// Gets or Sets MasterCartonID
        /// </summary>
        [DataMember(Name="MasterCartonID", EmitDefaultValue=false)]
        public string MasterCartonID { get; set; }

        /// <summary>
        /// Gets or Sets RoarRatedIndicator
        /// </summary>
        [DataMember(Name="RoarRatedIndicator", EmitDefaultValue=false)]
        public string RoarRatedIndicator { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a readable multi-line dump for logging; nested model properties print through
            // their own ToString, so their output spreads over several indented lines inside this
            // one.
            var sb = new StringBuilder();
            sb.Append("class ShipmentResponseShipmentResults {\n");
            // List properties such as this go through StringBuilder.Append(object), which calls
            // List.ToString and prints the list's type name, not its elements; DGPaperImage,
            // PackageResults and ControlLogReceipt print the same way.
            sb.Append("  Disclaimer: ").Append(Disclaimer).Append("\n");
            sb.Append("  ShipmentCharges: ").Append(ShipmentCharges).Append("\n");
            sb.Append("  NegotiatedRateCharges: ").Append(NegotiatedRateCharges).Append("\n");
            sb.Append("  FRSShipmentData: ").Append(FRSShipmentData).Append("\n");
            // A null string or object makes Append add nothing, so an unset property shows as the
            // label followed straight by the newline.
            sb.Append("  RatingMethod: ").Append(RatingMethod).Append("\n");
            sb.Append("  BillableWeightCalculationMethod: ").Append(BillableWeightCalculationMethod).Append("\n");
            // BillingWeight renders as its own block starting with "class
            // ShipmentResultsBillingWeight {", so the closing brace of the nested block appears
            // before this class's next label.
            sb.Append("  BillingWeight: ").Append(BillingWeight).Append("\n");
            sb.Append("  ShipmentIdentificationNumber: ").Append(ShipmentIdentificationNumber).Append("\n");
            sb.Append("  MIDualReturnShipmentKey: ").Append(MIDualReturnShipmentKey).Append("\n");
            sb.Append("  BarCodeImage: ").Append(BarCodeImage).Append("\n");
            sb.Append("  PackageResults: ").Append(PackageResults).Append("\n");
            sb.Append("  ControlLogReceipt: ").Append(ControlLogReceipt).Append("\n");
            sb.Append("  Form: ").Append(Form).Append("\n");
            sb.Append("  CODTurnInPage: ").Append(CODTurnInPage).Append("\n");
            sb.Append("  HighValueReport: ").Append(HighValueReport).Append("\n");
            sb.Append("  LabelURL: ").Append(LabelURL).Append("\n");
            sb.Append("  LocalLanguageLabelURL: ").Append(LocalLanguageLabelURL).Append("\n");
            sb.Append("  ReceiptURL: ").Append(ReceiptURL).Append("\n");
            sb.Append("  LocalLanguageReceiptURL: ").Append(LocalLanguageReceiptURL).Append("\n");
            sb.Append("  DGPaperImage: ").Append(DGPaperImage).Append("\n");
            sb.Append("  MasterCartonID: ").Append(MasterCartonID).Append("\n");
            sb.Append("  RoarRatedIndicator: ").Append(RoarRatedIndicator).Append("\n");
            sb.Append("}\n");
            // The result always ends with "}\n", so callers joining several dumps get one block
            // per line group without adding separators.
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Json.NET honors the DataContract and DataMember attributes here, so output keys use
            // the DataMember names, members set to null are omitted because EmitDefaultValue is
            // false, and the three list properties are written by their attached converters.
            // Indented formatting makes the text multi-line. The method is virtual, so a subclass
            // can change the JSON form.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The "as" cast gives null both for a null argument and for an object of another type,
            // and the typed overload then returns false for either.
            return this.Equals(input as ShipmentResponseShipmentResults);
        }

        /// <summary>
        /// Returns true if ShipmentResponseShipmentResults instances are equal
        /// </summary>
        /// <param name="input">Instance of ShipmentResponseShipmentResults to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ShipmentResponseShipmentResults input)
        {
            // A null argument is never equal, even when every property of this instance is null.
            if (input == null)
                return false;

            // Each clause first tries ==, which is true when both sides are null or are the same
            // instance; otherwise the left side must be non-null and its Equals must accept the
            // right side. Strings compare by ordinal content. Lists need both sides non-null and
            // SequenceEqual, which checks length and then each pair in order with the element
            // type's Equals. For example, Disclaimer lists [A, B] and [B, A] are unequal, and a
            // null list is unequal to an empty one. The && chain stops at the first property that
            // differs.
            return 
                (
                    this.Disclaimer == input.Disclaimer ||
                    this.Disclaimer != null &&
                    input.Disclaimer != null &&
                    this.Disclaimer.SequenceEqual(input.Disclaimer)
                ) && 
                (
                    this.ShipmentCharges == input.ShipmentCharges ||
                    (this.ShipmentCharges != null &&
                     this.ShipmentCharges.Equals(input.ShipmentCharges))
                ) && 
                (
                    this.NegotiatedRateCharges == input.NegotiatedRateCharges ||
                    (this.NegotiatedRateCharges != null &&
                     this.NegotiatedRateCharges.Equals(input.NegotiatedRateCharges))
                ) && 
                (
                    this.FRSShipmentData == input.FRSShipmentData ||
                    (this.FRSShipmentData != null &&
                     this.FRSShipmentData.Equals(input.FRSShipmentData))
                ) && 
                (
                    this.RatingMethod == input.RatingMethod ||
                    (this.RatingMethod != null &&
                     this.RatingMethod.Equals(input.RatingMethod))
                ) && 
                (
                    this.BillableWeightCalculationMethod == input.BillableWeightCalculationMethod ||
                    (this.BillableWeightCalculationMethod != null &&
                     this.BillableWeightCalculationMethod.Equals(input.BillableWeightCalculationMethod))
                ) && 
                (
                    this.BillingWeight == input.BillingWeight ||
                    (this.BillingWeight != null &&
                     this.BillingWeight.Equals(input.BillingWeight))
                ) && 
                (
                    this.ShipmentIdentificationNumber == input.ShipmentIdentificationNumber ||
                    (this.ShipmentIdentificationNumber != null &&
                     this.ShipmentIdentificationNumber.Equals(input.ShipmentIdentificationNumber))
                ) && 
                (
                    this.MIDualReturnShipmentKey == input.MIDualReturnShipmentKey ||
                    (this.MIDualReturnShipmentKey != null &&
                     this.MIDualReturnShipmentKey.Equals(input.MIDualReturnShipmentKey))
                ) && 
                (
                    this.BarCodeImage == input.BarCodeImage ||
                    (this.BarCodeImage != null &&
                     this.BarCodeImage.Equals(input.BarCodeImage))
                ) && 
                (
                    this.PackageResults == input.PackageResults ||
                    this.PackageResults != null &&
                    input.PackageResults != null &&
                    this.PackageResults.SequenceEqual(input.PackageResults)
                ) && 
                (
                    this.ControlLogReceipt == input.ControlLogReceipt ||
                    this.ControlLogReceipt != null &&
                    input.ControlLogReceipt != null &&
                    this.ControlLogReceipt.SequenceEqual(input.ControlLogReceipt)
                ) && 
                (
                    this.Form == input.Form ||
                    (this.Form != null &&
                     this.Form.Equals(input.Form))
                ) && 
                (
                    this.CODTurnInPage == input.CODTurnInPage ||
                    (this.CODTurnInPage != null &&
                     this.CODTurnInPage.Equals(input.CODTurnInPage))
                ) && 
                (
                    this.HighValueReport == input.HighValueReport ||
                    (this.HighValueReport != null &&
                     this.HighValueReport.Equals(input.HighValueReport))
                ) && 
                (
                    this.LabelURL == input.LabelURL ||
                    (this.LabelURL != null &&
                     this.LabelURL.Equals(input.LabelURL))
                ) && 
                (
                    this.LocalLanguageLabelURL == input.LocalLanguageLabelURL ||
                    (this.LocalLanguageLabelURL != null &&
                     this.LocalLanguageLabelURL.Equals(input.LocalLanguageLabelURL))
                ) && 
                (
                    this.ReceiptURL == input.ReceiptURL ||
                    (this.ReceiptURL != null &&
                     this.ReceiptURL.Equals(input.ReceiptURL))
                ) && 
                (
                    this.LocalLanguageReceiptURL == input.LocalLanguageReceiptURL ||
                    (this.LocalLanguageReceiptURL != null &&
                     this.LocalLanguageReceiptURL.Equals(input.LocalLanguageReceiptURL))
                ) && 
                (
                    this.DGPaperImage == input.DGPaperImage ||
                    this.DGPaperImage != null &&
                    input.DGPaperImage != null &&
                    this.DGPaperImage.SequenceEqual(input.DGPaperImage)
                ) && 
                (
                    this.MasterCartonID == input.MasterCartonID ||
                    (this.MasterCartonID != null &&
                     this.MasterCartonID.Equals(input.MasterCartonID))
                ) && 
                (
                    this.RoarRatedIndicator == input.RoarRatedIndicator ||
                    (this.RoarRatedIndicator != null &&
                     this.RoarRatedIndicator.Equals(input.RoarRatedIndicator))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // unchecked makes the repeated multiply-and-add wrap around on int overflow instead of
            // throwing, which matters once a long list is folded in.
            unchecked // Overflow is fine, just wrap
            {
                // The hash starts at 41, and each non-null value is folded in as hash * 59 +
                // valueHash. For example, with only RatingMethod set and its string hash h, the
                // result is 41 * 59 + h = 2419 + h.
                int hashCode = 41;
                // List elements are folded in one at a time, so element order changes the result,
                // matching the ordered SequenceEqual in Equals. A null element adds 0 but still
                // applies the * 59 step. With two disclaimers hashing d1 and d2, the value becomes
                // (2419 + d1) * 59 + d2. An empty list adds nothing and hashes the same as a null
                // list; Equals still tells the two apart.
                if (this.Disclaimer != null)
                    foreach (var x in this.Disclaimer)
                        hashCode = hashCode * 59 + (x != null ? x.GetHashCode() : 0);
                // Null properties are skipped entirely rather than adding 0, so they do not apply
                // the * 59 step; the fold order must stay in step with the property order used in
                // Equals.
                if (this.ShipmentCharges != null)
                    hashCode = hashCode * 59 + this.ShipmentCharges.GetHashCode();
                if (this.NegotiatedRateCharges != null)
                    hashCode = hashCode * 59 + this.NegotiatedRateCharges.GetHashCode();
                if (this.FRSShipmentData != null)
                    hashCode = hashCode * 59 + this.FRSShipmentData.GetHashCode();
                // String hashes come from string.GetHashCode, which some .NET runtimes randomize
                // per process, so this value should not be stored or compared across runs.
                if (this.RatingMethod != null)
                    hashCode = hashCode * 59 + this.RatingMethod.GetHashCode();
                if (this.BillableWeightCalculationMethod != null)
                    hashCode = hashCode * 59 + this.BillableWeightCalculationMethod.GetHashCode();
                // The nested model hashes with the same 41 and 59 scheme over its own two
                // properties, so two equal BillingWeight values give the same contribution here.
                if (this.BillingWeight != null)
                    hashCode = hashCode * 59 + this.BillingWeight.GetHashCode();
                if (this.ShipmentIdentificationNumber != null)
                    hashCode = hashCode * 59 + this.ShipmentIdentificationNumber.GetHashCode();
                if (this.MIDualReturnShipmentKey != null)
                    hashCode = hashCode * 59 + this.MIDualReturnShipmentKey.GetHashCode();
                if (this.BarCodeImage != null)
                    hashCode = hashCode * 59 + this.BarCodeImage.GetHashCode();
                // Each package result contributes through its own GetHashCode, so equal packages
                // in the same order give equal hashes, as Equals requires.
                if (this.PackageResults != null)
                    foreach (var x in this.PackageResults)
                        hashCode = hashCode * 59 + (x != null ? x.GetHashCode() : 0);
                // ControlLogReceipt elements hash over ImageFormat and GraphicImage, so a long
                // GraphicImage string costs time on every call.
                if (this.ControlLogReceipt != null)
                    foreach (var x in this.ControlLogReceipt)
                        hashCode = hashCode * 59 + (x != null ? x.GetHashCode() : 0);
                if (this.Form != null)
                    hashCode = hashCode * 59 + this.Form.GetHashCode();
                if (this.CODTurnInPage != null)
                    hashCode = hashCode * 59 + this.CODTurnInPage.GetHashCode();
                if (this.HighValueReport != null)
                    hashCode = hashCode * 59 + this.HighValueReport.GetHashCode();
                if (this.LabelURL != null)
                    hashCode = hashCode * 59 + this.LabelURL.GetHashCode();
                if (this.LocalLanguageLabelURL != null)
                    hashCode = hashCode * 59 + this.LocalLanguageLabelURL.GetHashCode();
                if (this.ReceiptURL != null)
                    hashCode = hashCode * 59 + this.ReceiptURL.GetHashCode();
                if (this.LocalLanguageReceiptURL != null)
                    hashCode = hashCode * 59 + this.LocalLanguageReceiptURL.GetHashCode();
                // DGPaperImage holds plain strings, so each element folds in with its string hash,
                // and a null entry adds 0.
                if (this.DGPaperImage != null)
                    foreach (var x in this.DGPaperImage)
                        hashCode = hashCode * 59 + (x != null ? x.GetHashCode() : 0);
                if (this.MasterCartonID != null)
                    hashCode = hashCode * 59 + this.MasterCartonID.GetHashCode();
                if (this.RoarRatedIndicator != null)
                    hashCode = hashCode * 59 + this.RoarRatedIndicator.GetHashCode();
                // The return sits inside the unchecked block, so the wrapped value can be
                // negative; dictionaries and hash sets accept that.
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
            // Returns an empty sequence, so DataAnnotations validation of this object always
            // reports no errors. It does not walk into the nested models either; their
            // required-field checks happen only in their constructors.
            yield break;
        }
    }
}

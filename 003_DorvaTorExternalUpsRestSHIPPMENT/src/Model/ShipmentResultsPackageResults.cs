using System;
using System.Linq;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{ 
    /// <summary>
    /// Contains the results for each package included in the request. 
    /// </summary>
    [DataContract]
    public class ShipmentResultsPackageResults :  IEquatable<ShipmentResultsPackageResults>, IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="ShipmentResultsPackageResults" /> class.
        /// </summary>
        /// <param name="trackingNumber">Package Tracking Number. (required).</param>
        /// <param name="rateModifier">RateModifier.</param>
        /// <param name="baseServiceCharge">BaseServiceCharge.</param>
        /// <param name="serviceOptionsCharges">ServiceOptionsCharges.</param>
        /// <param name="shippingLabel">ShippingLabel.</param>
        /// <param name="shippingReceipt">ShippingReceipt.</param>
        /// <param name="uSPSPICNumber">Element used to provide the Customer PIC number when the OutboundMailPackageType &#x22;06&#x22; in the Credit Card Committed Delivery Shipments with Test Environment. (Optional) When this field is populated the request will be set using the PIC Number. &lt;br&gt;Max Length: 13.</param>
        /// <param name="cN22Number">This revised Tag is now one to two capital alphabetic characters and six to sixteen numeric characters.  This is required only when sending International Mail Service– Parcel Post. NOTE: the CN22 is no longer required on Forum shipments. (optional).</param>
        /// <param name="accessorial">Accessorial.</param>
        /// <param name="simpleRate">SimpleRate.</param>
        /// <param name="form">Form.</param>
        /// <param name="itemizedCharges">ItemizedCharges.</param>
        /// <param name="negotiatedCharges">NegotiatedCharges.</param>
        public ShipmentResultsPackageResults(string trackingNumber = default(string), PackageResultsRateModifier rateModifier = default(PackageResultsRateModifier), PackageResultsBaseServiceCharge baseServiceCharge = default(PackageResultsBaseServiceCharge), PackageResultsServiceOptionsCharges serviceOptionsCharges = default(PackageResultsServiceOptionsCharges), PackageResultsShippingLabel shippingLabel = default(PackageResultsShippingLabel), PackageResultsShippingReceipt shippingReceipt = default(PackageResultsShippingReceipt), string uSPSPICNumber = default(string), string cN22Number = default(string), List<PackageResultsAccessorial> accessorial = default(List<PackageResultsAccessorial>), PackageResultsSimpleRate simpleRate = default(PackageResultsSimpleRate), PackageResultsForm form = default(PackageResultsForm), List<PackageResultsItemizedCharges> itemizedCharges = default(List<PackageResultsItemizedCharges>), PackageResultsNegotiatedCharges negotiatedCharges = default(PackageResultsNegotiatedCharges))
        {
            // to ensure "trackingNumber" is required (not null)
            if (trackingNumber == null) 
            {
                // TrackingNumber is the only required member; null fails, and an empty string is
                // accepted.
                throw new InvalidDataException("trackingNumber is a required property for ShipmentResultsPackageResults and cannot be null");
            }
            else
            {
                this.TrackingNumber = trackingNumber;
            }
            // Every other member is optional and stored as given, null included; with
            // EmitDefaultValue=false nulls are left out of the data-contract output.
            this.RateModifier = rateModifier;
            this.BaseServiceCharge = baseServiceCharge;
            this.ServiceOptionsCharges = serviceOptionsCharges;
            this.ShippingLabel = shippingLabel;
            this.ShippingReceipt = shippingReceipt;
            // The parameter name uSPSPICNumber maps to the property USPSPICNumber; the "uSPS"
            // casing is how the camel-cased parameter name for that property comes out.
            this.USPSPICNumber = uSPSPICNumber;
            this.CN22Number = cN22Number;
            // Accessorial and ItemizedCharges lists are kept by reference, not copied.
            this.Accessorial = accessorial;
            this.SimpleRate = simpleRate;
            this.Form = form;
            this.ItemizedCharges = itemizedCharges;
            this.NegotiatedCharges = negotiatedCharges;
        }
        
        /// <summary>
        /// Package Tracking Number.
        /// </summary>
        /// <value>Package Tracking Number.</value>
        [DataMember(Name="TrackingNumber", EmitDefaultValue=false)]
        public string TrackingNumber { get; set; }
        /// <summary>
        /// Gets or Sets RateModifier
        /// </summary>
        [DataMember(Name="RateModifier", EmitDefaultValue=false)]
        public PackageResultsRateModifier RateModifier { get; set; }
        /// <summary>
        /// Gets or Sets BaseServiceCharge
        /// </summary>
        [DataMember(Name="BaseServiceCharge", EmitDefaultValue=false)]
        public PackageResultsBaseServiceCharge BaseServiceCharge { get; set; }
        /// <summary>
        /// Gets or Sets ServiceOptionsCharges
        /// </summary>
        [DataMember(Name="ServiceOptionsCharges", EmitDefaultValue=false)]
        public PackageResultsServiceOptionsCharges ServiceOptionsCharges { get; set; }
        /// <summary>
        /// Gets or Sets ShippingLabel
        /// </summary>
        [DataMember(Name="ShippingLabel", EmitDefaultValue=false)]
        public PackageResultsShippingLabel ShippingLabel { get; set; }
        /// <summary>
        /// Gets or Sets ShippingReceipt
        /// </summary>
        [DataMember(Name="ShippingReceipt", EmitDefaultValue=false)]
        public PackageResultsShippingReceipt ShippingReceipt { get; set; }
        /// <summary>
        /// Element used to provide the Customer PIC number when the OutboundMailPackageType \&quot;06\&quot; in the Credit Card Committed Delivery Shipments with Test Environment. (Optional) When this field is populated the request will be set using the PIC Number. &lt;br&gt;Max Length: 13
        /// </summary>
        /// <value>Element used to provide the Customer PIC number when the OutboundMailPackageType \&quot;06\&quot; in the Credit Card Committed Delivery Shipments with Test Environment. (Optional) When this field is populated the request will be set using the PIC Number. &lt;br&gt;Max Length: 13</value>
        [DataMember(Name="USPSPICNumber", EmitDefaultValue=false)]
        public string USPSPICNumber { get; set; }
        /// <summary>
        /// This revised Tag is now one to two capital alphabetic characters and six to sixteen numeric characters.  This is required only when sending International Mail Service– Parcel Post. NOTE: the CN22 is no longer required on Forum shipments.
        /// </summary>
        /// <value>This revised Tag is now one to two capital alphabetic characters and six to sixteen numeric characters.  This is required only when sending International Mail Service– Parcel Post. NOTE: the CN22 is no longer required on Forum shipments.</value>
        [DataMember(Name="CN22Number", EmitDefaultValue=false)]
        public string CN22Number { get; set; }
        /// <summary>
        /// Gets or Sets Accessorial
        /// </summary>
        [DataMember(Name="Accessorial", EmitDefaultValue=false)]
        public List<PackageResultsAccessorial> Accessorial { get; set; }
        /// <summary>
        /// Gets or Sets SimpleRate
        /// </summary>
        [DataMember(Name="SimpleRate", EmitDefaultValue=false)]
        public PackageResultsSimpleRate SimpleRate { get; set; }
        /// <summary>
        /// Gets or Sets Form
        /// </summary>
        [DataMember(Name="Form", EmitDefaultValue=false)]
        public PackageResultsForm Form { get; set; }
        /// <summary>
        /// Gets or Sets ItemizedCharges
        /// </summary>
        [JsonConverter(typeof(PackageResultsItemizedChargesJsonConverter))]
        [DataMember(Name="ItemizedCharges", EmitDefaultValue=false)]
        public List<PackageResultsItemizedCharges> ItemizedCharges { get; set; }
        /// <summary>
        /// Gets or Sets NegotiatedCharges
        /// </summary>
        [DataMember(Name="NegotiatedCharges", EmitDefaultValue=false)]
        public PackageResultsNegotiatedCharges NegotiatedCharges { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class ShipmentResultsPackageResults {\n");
            sb.Append("  TrackingNumber: ").Append(TrackingNumber).Append("\n");
            sb.Append("  RateModifier: ").Append(RateModifier).Append("\n");
            sb.Append("  BaseServiceCharge: ").Append(BaseServiceCharge).Append("\n");
            sb.Append("  ServiceOptionsCharges: ").Append(ServiceOptionsCharges).Append("\n");
            sb.Append("  ShippingLabel: ").Append(ShippingLabel).Append("\n");
            sb.Append("  ShippingReceipt: ").Append(ShippingReceipt).Append("\n");
            sb.Append("  USPSPICNumber: ").Append(USPSPICNumber).Append("\n");
            sb.Append("  CN22Number: ").Append(CN22Number).Append("\n");
            // The lists print as type names, not as their items.
            sb.Append("  Accessorial: ").Append(Accessorial).Append("\n");
            sb.Append("  SimpleRate: ").Append(SimpleRate).Append("\n");
            sb.Append("  Form: ").Append(Form).Append("\n");
            sb.Append("  ItemizedCharges: ").Append(ItemizedCharges).Append("\n");
            sb.Append("  NegotiatedCharges: ").Append(NegotiatedCharges).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as ShipmentResultsPackageResults);
        }

        /// <summary>
        /// Returns true if ShipmentResultsPackageResults instances are equal
        /// </summary>
        /// <param name="input">Instance of ShipmentResultsPackageResults to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ShipmentResultsPackageResults input)
        {
            if (input == null)
                return false;

            // The thirteen members are compared one by one and all must match; the strings use
            // ordinal string.Equals, so case matters in TrackingNumber.
            return 
                (
                    this.TrackingNumber == input.TrackingNumber ||
                    (this.TrackingNumber != null &&
                    this.TrackingNumber.Equals(input.TrackingNumber))
                ) && 
                (
                    this.RateModifier == input.RateModifier ||
                    (this.RateModifier != null &&
                    this.RateModifier.Equals(input.RateModifier))
                ) && 
                (
                    this.BaseServiceCharge == input.BaseServiceCharge ||
                    (this.BaseServiceCharge != null &&
                    this.BaseServiceCharge.Equals(input.BaseServiceCharge))
                ) && 
                (
                    this.ServiceOptionsCharges == input.ServiceOptionsCharges ||
                    (this.ServiceOptionsCharges != null &&
                    this.ServiceOptionsCharges.Equals(input.ServiceOptionsCharges))
                ) && 
                (
                    this.ShippingLabel == input.ShippingLabel ||
                    (this.ShippingLabel != null &&
                    this.ShippingLabel.Equals(input.ShippingLabel))
                ) && 
                (
                    this.ShippingReceipt == input.ShippingReceipt ||
                    (this.ShippingReceipt != null &&
                    this.ShippingReceipt.Equals(input.ShippingReceipt))
                ) && 
                (
                    this.USPSPICNumber == input.USPSPICNumber ||
                    (this.USPSPICNumber != null &&
                    this.USPSPICNumber.Equals(input.USPSPICNumber))
                ) && 
                (
                    this.CN22Number == input.CN22Number ||
                    (this.CN22Number != null &&
                    this.CN22Number.Equals(input.CN22Number))
                ) && 
                (
                    this.Accessorial == input.Accessorial ||
                    this.Accessorial != null &&
                    input.Accessorial != null &&
                    this.Accessorial.SequenceEqual(input.Accessorial)
                ) && 
                (
                    this.SimpleRate == input.SimpleRate ||
                    (this.SimpleRate != null &&
                    this.SimpleRate.Equals(input.SimpleRate))
                ) && 
                (
                    this.Form == input.Form ||
                    (this.Form != null &&
                    this.Form.Equals(input.Form))
                ) && 
                (
                    this.ItemizedCharges == input.ItemizedCharges ||
                    this.ItemizedCharges != null &&
                    input.ItemizedCharges != null &&
                    this.ItemizedCharges.SequenceEqual(input.ItemizedCharges)
                ) && 
                (
                    this.NegotiatedCharges == input.NegotiatedCharges ||
                    (this.NegotiatedCharges != null &&
                    this.NegotiatedCharges.Equals(input.NegotiatedCharges))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Values grow by a factor of 59 for each member, so with this many members overflow is
            // expected; unchecked lets it wrap.
            unchecked // Overflow is fine, just wrap
            {
                // Same 41 / 59 scheme; a null member is skipped rather than counted.
                int hashCode = 41;
                if (this.TrackingNumber != null)
                    hashCode = hashCode * 59 + this.TrackingNumber.GetHashCode();
                if (this.RateModifier != null)
                    hashCode = hashCode * 59 + this.RateModifier.GetHashCode();
                if (this.BaseServiceCharge != null)
                    hashCode = hashCode * 59 + this.BaseServiceCharge.GetHashCode();
                if (this.ServiceOptionsCharges != null)
                    hashCode = hashCode * 59 + this.ServiceOptionsCharges.GetHashCode();
                if (this.ShippingLabel != null)
                    hashCode = hashCode * 59 + this.ShippingLabel.GetHashCode();
                if (this.ShippingReceipt != null)
                    hashCode = hashCode * 59 + this.ShippingReceipt.GetHashCode();
                if (this.USPSPICNumber != null)
                    hashCode = hashCode * 59 + this.USPSPICNumber.GetHashCode();
                if (this.CN22Number != null)
                    hashCode = hashCode * 59 + this.CN22Number.GetHashCode();
                if (this.Accessorial != null)
                    foreach (var x in this.Accessorial)
                        hashCode = hashCode * 59 + (x != null ? x.GetHashCode() : 0);
                if (this.SimpleRate != null)
                    hashCode = hashCode * 59 + this.SimpleRate.GetHashCode();
                if (this.Form != null)
                    hashCode = hashCode * 59 + this.Form.GetHashCode();
                if (this.ItemizedCharges != null)
                    foreach (var x in this.ItemizedCharges)
                        hashCode = hashCode * 59 + (x != null ? x.GetHashCode() : 0);
                if (this.NegotiatedCharges != null)
                    hashCode = hashCode * 59 + this.NegotiatedCharges.GetHashCode();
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
            // Nothing is validated, so a TrackingNumber set to null after construction passes.
            yield break;
        }
    }

}

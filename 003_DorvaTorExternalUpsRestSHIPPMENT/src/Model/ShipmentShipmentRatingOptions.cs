using System;
using System.Linq;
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
    /// **NOTE: RateChartIndicator is not available for Forward Shipment Rating API.**
    /// </summary>
    [DataContract]
    public partial class ShipmentShipmentRatingOptions :  IEquatable<ShipmentShipmentRatingOptions>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShipmentShipmentRatingOptions" /> class.
        /// </summary>
        /// <param name="negotiatedRatesIndicator">Leave blank or exclude this element if you are not using a Shipper Number that has negotiated rates. Otherwise, this element is required to activate the negotiated rates for a shipment..</param>
        /// <param name="fRSShipmentIndicator">To indicate if Freight Rate Services should be used for the shipment. This value will be ignored and should not be sent if FreightRate is not being used as the ShipmentRatingMethod. When it is sent with FreightRate the defaulted value is 1 (True)..</param>
        /// <param name="rateChartIndicator">Using the Rate Chart Indicator  triggers UPS to provide the rates as they appear from the Rate Chart provided for this Shipper Number. NOT AVAIL w/ Forward Shipment Rating..</param>
        /// <param name="tPFCNegotiatedRatesIndicator">To indicate if 3rd Party Freight Charge (TPFC) Negotiated Rates will be applied to the shipment. Default value is 1 (True)..</param>
        /// <param name="userLevelDiscountIndicator">To indicate if  User Level Discount  using the SCNR Rating Verion (1.1) shoulde be applied to the Shipment..</param>
        public ShipmentShipmentRatingOptions(string negotiatedRatesIndicator = default(string), string fRSShipmentIndicator = default(string), string rateChartIndicator = default(string), string tPFCNegotiatedRatesIndicator = default(string), string userLevelDiscountIndicator = default(string))
        {
            // All five indicators are optional strings, stored without checking; an empty string
            // is kept and sent, while null is omitted, so the two are not interchangeable on the
            // wire.
            this.NegotiatedRatesIndicator = negotiatedRatesIndicator;
            this.FRSShipmentIndicator = fRSShipmentIndicator;
            this.RateChartIndicator = rateChartIndicator;
            this.TPFCNegotiatedRatesIndicator = tPFCNegotiatedRatesIndicator;
            this.UserLevelDiscountIndicator = userLevelDiscountIndicator;
        }
        
        /// <summary>
        /// Leave blank or exclude this element if you are not using a Shipper Number that has negotiated rates. Otherwise, this element is required to activate the negotiated rates for a shipment.
        /// </summary>
        /// <value>Leave blank or exclude this element if you are not using a Shipper Number that has negotiated rates. Otherwise, this element is required to activate the negotiated rates for a shipment.</value>
        [DataMember(Name="NegotiatedRatesIndicator", EmitDefaultValue=false)]
        public string NegotiatedRatesIndicator { get; set; }

        /// <summary>
        /// To indicate if Freight Rate Services should be used for the shipment. This value will be ignored and should not be sent if FreightRate is not being used as the ShipmentRatingMethod. When it is sent with FreightRate the defaulted value is 1 (True).
        /// </summary>
        /// <value>To indicate if Freight Rate Services should be used for the shipment. This value will be ignored and should not be sent if FreightRate is not being used as the ShipmentRatingMethod. When it is sent with FreightRate the defaulted value is 1 (True).</value>
        [DataMember(Name="FRSShipmentIndicator", EmitDefaultValue=false)]
        public string FRSShipmentIndicator { get; set; }

        /// <summary>
        /// Using the Rate Chart Indicator  triggers UPS to provide the rates as they appear from the Rate Chart provided for this Shipper Number. NOT AVAIL w/ Forward Shipment Rating.
        /// </summary>
        /// <value>Using the Rate Chart Indicator  triggers UPS to provide the rates as they appear from the Rate Chart provided for this Shipper Number. NOT AVAIL w/ Forward Shipment Rating.</value>
        [DataMember(Name="RateChartIndicator", EmitDefaultValue=false)]
        public string RateChartIndicator { get; set; }

        /// <summary>
        /// To indicate if 3rd Party Freight Charge (TPFC) Negotiated Rates will be applied to the shipment. Default value is 1 (True).
        /// </summary>
        /// <value>To indicate if 3rd Party Freight Charge (TPFC) Negotiated Rates will be applied to the shipment. Default value is 1 (True).</value>
        [DataMember(Name="TPFCNegotiatedRatesIndicator", EmitDefaultValue=false)]
        public string TPFCNegotiatedRatesIndicator { get; set; }

        /// <summary>
        /// To indicate if  User Level Discount  using the SCNR Rating Verion (1.1) shoulde be applied to the Shipment.
        /// </summary>
        /// <value>To indicate if  User Level Discount  using the SCNR Rating Verion (1.1) shoulde be applied to the Shipment.</value>
        [DataMember(Name="UserLevelDiscountIndicator", EmitDefaultValue=false)]
        public string UserLevelDiscountIndicator { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class ShipmentShipmentRatingOptions {\n");
            // A null indicator prints as an empty value after its label.
            sb.Append("  NegotiatedRatesIndicator: ").Append(NegotiatedRatesIndicator).Append("\n");
            sb.Append("  FRSShipmentIndicator: ").Append(FRSShipmentIndicator).Append("\n");
            sb.Append("  RateChartIndicator: ").Append(RateChartIndicator).Append("\n");
            sb.Append("  TPFCNegotiatedRatesIndicator: ").Append(TPFCNegotiatedRatesIndicator).Append("\n");
            sb.Append("  UserLevelDiscountIndicator: ").Append(UserLevelDiscountIndicator).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Only the indicators that are set are written, under their DataMember names.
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
            return this.Equals(input as ShipmentShipmentRatingOptions);
        }

        /// <summary>
        /// Returns true if ShipmentShipmentRatingOptions instances are equal
        /// </summary>
        /// <param name="input">Instance of ShipmentShipmentRatingOptions to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ShipmentShipmentRatingOptions input)
        {
            if (input == null)
                return false;

            // Equality needs all five indicators to match by ordinal string value or be null on
            // both sides.
            return 
                (
                    this.NegotiatedRatesIndicator == input.NegotiatedRatesIndicator ||
                    (this.NegotiatedRatesIndicator != null &&
                    this.NegotiatedRatesIndicator.Equals(input.NegotiatedRatesIndicator))
                ) && 
                (
                    this.FRSShipmentIndicator == input.FRSShipmentIndicator ||
                    (this.FRSShipmentIndicator != null &&
                    this.FRSShipmentIndicator.Equals(input.FRSShipmentIndicator))
                ) && 
                (
                    this.RateChartIndicator == input.RateChartIndicator ||
                    (this.RateChartIndicator != null &&
                    this.RateChartIndicator.Equals(input.RateChartIndicator))
                ) && 
                (
                    this.TPFCNegotiatedRatesIndicator == input.TPFCNegotiatedRatesIndicator ||
                    (this.TPFCNegotiatedRatesIndicator != null &&
                    this.TPFCNegotiatedRatesIndicator.Equals(input.TPFCNegotiatedRatesIndicator))
                ) && 
                (
                    this.UserLevelDiscountIndicator == input.UserLevelDiscountIndicator ||
                    (this.UserLevelDiscountIndicator != null &&
                    this.UserLevelDiscountIndicator.Equals(input.UserLevelDiscountIndicator))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The multiply-add chain may exceed int range; unchecked lets it wrap.
            unchecked // Overflow is fine, just wrap
            {
                // Seed 41, then hash * 59 + indicator hash for each non-null indicator, so an
                // instance with no indicators set always hashes to 41.
                int hashCode = 41;
                if (this.NegotiatedRatesIndicator != null)
                    hashCode = hashCode * 59 + this.NegotiatedRatesIndicator.GetHashCode();
                if (this.FRSShipmentIndicator != null)
                    hashCode = hashCode * 59 + this.FRSShipmentIndicator.GetHashCode();
                if (this.RateChartIndicator != null)
                    hashCode = hashCode * 59 + this.RateChartIndicator.GetHashCode();
                if (this.TPFCNegotiatedRatesIndicator != null)
                    hashCode = hashCode * 59 + this.TPFCNegotiatedRatesIndicator.GetHashCode();
                if (this.UserLevelDiscountIndicator != null)
                    hashCode = hashCode * 59 + this.UserLevelDiscountIndicator.GetHashCode();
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
            // Always succeeds; no indicator values or combinations are checked here.
            yield break;
        }
    }
}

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
    /// Ground Freight Data. This field is returned when the shipment was booked as an LTL/LCL shipment. 
    /// </summary>
    [DataContract]
    public class ShipmentResultsFRSShipmentData :  IEquatable<ShipmentResultsFRSShipmentData>, IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="ShipmentResultsFRSShipmentData" /> class.
        /// </summary>
        /// <param name="transportationCharges">TransportationCharges (required).</param>
        /// <param name="freightDensityRate">FreightDensityRate.</param>
        /// <param name="handlingUnits">HandlingUnits.</param>
        public ShipmentResultsFRSShipmentData(FRSShipmentDataTransportationCharges transportationCharges = default(FRSShipmentDataTransportationCharges), FRSShipmentDataFreightDensityRate freightDensityRate = default(FRSShipmentDataFreightDensityRate), List<FRSShipmentDataHandlingUnits> handlingUnits = default(List<FRSShipmentDataHandlingUnits>))
        {
            // to ensure "transportationCharges" is required (not null)
            if (transportationCharges == null) 
            {
                // TransportationCharges is the one required member; a null argument stops
                // construction before anything is assigned.
                throw new InvalidDataException("transportationCharges is a required property for ShipmentResultsFRSShipmentData and cannot be null");
            }
            else
            {
                this.TransportationCharges = transportationCharges;
            }
            // FreightDensityRate and HandlingUnits may be null; the list is stored as the same
            // reference, so changes the caller makes to it later show up here.
            this.FreightDensityRate = freightDensityRate;
            this.HandlingUnits = handlingUnits;
        }
        
        /// <summary>
        /// Gets or Sets TransportationCharges
        /// </summary>
        [DataMember(Name="TransportationCharges", EmitDefaultValue=false)]
        public FRSShipmentDataTransportationCharges TransportationCharges { get; set; }
        /// <summary>
        /// Gets or Sets FreightDensityRate
        /// </summary>
        [DataMember(Name="FreightDensityRate", EmitDefaultValue=false)]
        public FRSShipmentDataFreightDensityRate FreightDensityRate { get; set; }
        /// <summary>
        /// Gets or Sets HandlingUnits
        /// </summary>
        [DataMember(Name="HandlingUnits", EmitDefaultValue=false)]
        public List<FRSShipmentDataHandlingUnits> HandlingUnits { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class ShipmentResultsFRSShipmentData {\n");
            sb.Append("  TransportationCharges: ").Append(TransportationCharges).Append("\n");
            sb.Append("  FreightDensityRate: ").Append(FreightDensityRate).Append("\n");
            // A List's ToString gives its type name, not its items, so HandlingUnits prints
            // without its contents.
            sb.Append("  HandlingUnits: ").Append(HandlingUnits).Append("\n");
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
            return this.Equals(input as ShipmentResultsFRSShipmentData);
        }

        /// <summary>
        /// Returns true if ShipmentResultsFRSShipmentData instances are equal
        /// </summary>
        /// <param name="input">Instance of ShipmentResultsFRSShipmentData to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ShipmentResultsFRSShipmentData input)
        {
            if (input == null)
                return false;

            // The nested objects are compared with their own Equals, and HandlingUnits item by
            // item in order; two lists holding the same units in a different order are unequal,
            // and a null list never equals an empty one.
            return 
                (
                    this.TransportationCharges == input.TransportationCharges ||
                    (this.TransportationCharges != null &&
                    this.TransportationCharges.Equals(input.TransportationCharges))
                ) && 
                (
                    this.FreightDensityRate == input.FreightDensityRate ||
                    (this.FreightDensityRate != null &&
                    this.FreightDensityRate.Equals(input.FreightDensityRate))
                ) && 
                (
                    this.HandlingUnits == input.HandlingUnits ||
                    this.HandlingUnits != null &&
                    input.HandlingUnits != null &&
                    this.HandlingUnits.SequenceEqual(input.HandlingUnits)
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
                int hashCode = 41;
                // Same 41 / 59 scheme as the other models, with null members skipped.
                if (this.TransportationCharges != null)
                    hashCode = hashCode * 59 + this.TransportationCharges.GetHashCode();
                if (this.FreightDensityRate != null)
                    hashCode = hashCode * 59 + this.FreightDensityRate.GetHashCode();
                if (this.HandlingUnits != null)
                    foreach (var x in this.HandlingUnits)
                        hashCode = hashCode * 59 + (x != null ? x.GetHashCode() : 0);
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
            // Nothing is validated, so a TransportationCharges set to null after construction is
            // not reported.
            yield break;
        }
    }

}

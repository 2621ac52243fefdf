using System.Linq;
using System.Text;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// Shipment Response top level element
    /// </summary>
    [DataContract]
    public class ShipmentResponseResponse : IEquatable<ShipmentResponseResponse>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShipmentResponseResponse" /> class.
        /// </summary>
        /// <param name="responseStatus">responseStatus (required).</param>
        /// <param name="alert">alert.</param>
        /// <param name="transactionReference">transactionReference.</param>
        public ShipmentResponseResponse(ResponseResponseStatus responseStatus = null, List<ResponseAlert> alert = null, ResponseTransactionReference transactionReference = null)
        {
            // to ensure "responseStatus" is required (not null)
            if (responseStatus == null)
            {
                // A reply without a status is rejected when it is built. The default of null only
                // keeps the parameter optional in the signature, so leaving it out also throws.
                throw new InvalidDataException("responseStatus is a required property for ShipmentResponseResponse and cannot be null");
            }
            else
            {
                this.ResponseStatus = responseStatus;
            }
            // Alert and TransactionReference are optional and are stored as given, null included.
            // The list is stored by reference, not copied.
            this.Alert = alert;
            this.TransactionReference = transactionReference;
        }
        
        /// <summary>
        /// Gets or Sets ResponseStatus
        /// </summary>
        [DataMember(Name="ResponseStatus", EmitDefaultValue=false)]
        public ResponseResponseStatus ResponseStatus { get; set; }

        /// <summary>
        /// Gets or Sets Alert
        /// </summary>
        [DataMember(Name="Alert", EmitDefaultValue=false)]
        [JsonConverter(typeof(ResponseAlertJsonConverter))]
        public List<ResponseAlert> Alert { get; set; }

        /// <summary>
        /// Gets or Sets TransactionReference
        /// </summary>
        [DataMember(Name="TransactionReference", EmitDefaultValue=false)]
        public ResponseTransactionReference TransactionReference { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class ShipmentResponseResponse {\n");
            sb.Append("  ResponseStatus: ").Append(ResponseStatus).Append("\n");
            // A List has no ToString override, so this prints the list's type name, not the alerts
            // inside it.
            sb.Append("  Alert: ").Append(Alert).Append("\n");
            sb.Append("  TransactionReference: ").Append(TransactionReference).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as ShipmentResponseResponse);
        }

        /// <summary>
        /// Returns true if ShipmentResponseResponse instances are equal
        /// </summary>
        /// <param name="input">Instance of ShipmentResponseResponse to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ShipmentResponseResponse input)
        {
            if (input == null)
                return false;

            // Alerts are compared item by item in order with each ResponseAlert's Equals. A null
            // list and an empty list are unequal, because SequenceEqual runs only when both are
            // non-null.
            return 
                (
                    this.ResponseStatus == input.ResponseStatus ||
                    (this.ResponseStatus != null &&
                     this.ResponseStatus.Equals(input.ResponseStatus))
                ) && 
                (
                    this.Alert == input.Alert ||
                    this.Alert != null &&
                    input.Alert != null &&
                    this.Alert.SequenceEqual(input.Alert)
                ) && 
                (
                    this.TransactionReference == input.TransactionReference ||
                    (this.TransactionReference != null &&
                     this.TransactionReference.Equals(input.TransactionReference))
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
                if (this.ResponseStatus != null)
                    hashCode = hashCode * 59 + this.ResponseStatus.GetHashCode();
                if (this.Alert != null)
                    foreach (var alert in this.Alert)
                        hashCode = hashCode * 59 + (alert != null ? alert.GetHashCode() : 0);
                if (this.TransactionReference != null)
                    hashCode = hashCode * 59 + this.TransactionReference.GetHashCode();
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
            // No validation rules are declared, so even a status set to null after construction
            // passes here.
            yield break;
        }
    }
}

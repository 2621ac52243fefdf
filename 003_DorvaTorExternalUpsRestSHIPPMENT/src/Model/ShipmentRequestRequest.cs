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
    /// ShipmentRequestRequest
    /// </summary>
    [DataContract]
    public class ShipmentRequestRequest : IEquatable<ShipmentRequestRequest>, IValidatableObject {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShipmentRequestRequest" /> class.
        /// </summary>
        /// <param name="requestOption">requestOption (required).</param>
        /// <param name="subVersion">subVersion.</param>
        /// <param name="transactionReference">transactionReference.</param>
        public ShipmentRequestRequest(string requestOption = default(string), string subVersion = default(string), RequestTransactionReference transactionReference = default(RequestTransactionReference))
        {
            // to ensure "requestOption" is required (not null)
            if (requestOption == null)
            {
                // Only null is rejected; an empty string passes and is stored and sent unchanged.
                throw new InvalidDataException("requestOption is a required property for ShipmentRequestRequest and cannot be null");
            }
            else
            {
                this.RequestOption = requestOption;
            }

            // Both optional values may be null and are then left out of the serialized data
            // because EmitDefaultValue is false.
            this.SubVersion = subVersion;
            this.TransactionReference = transactionReference;
        }

        /// <summary>
        /// Gets or Sets RequestOption
        /// </summary>
        [DataMember(Name="RequestOption", EmitDefaultValue=false)]
        public string RequestOption { get; set; }

        /// <summary>
        /// Gets or Sets SubVersion
        /// </summary>
        [DataMember(Name="SubVersion", EmitDefaultValue=false)]
        public string SubVersion { get; set; }

        /// <summary>
        /// Gets or Sets TransactionReference
        /// </summary>
        [DataMember(Name="TransactionReference", EmitDefaultValue=false)]
        public RequestTransactionReference TransactionReference { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()  {
            var sb = new StringBuilder();
            sb.Append("class ShipmentRequestRequest {\n");
            sb.Append("  RequestOption: ").Append(RequestOption).Append("\n");
            sb.Append("  SubVersion: ").Append(SubVersion).Append("\n");
            sb.Append("  TransactionReference: ").Append(TransactionReference).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson() {
            // Serialization reads the current property values, so anything set to null after
            // construction is left out, the required option included.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input) {
            return this.Equals(input as ShipmentRequestRequest);
        }

        /// <summary>
        /// Returns true if ShipmentRequestRequest instances are equal
        /// </summary>
        /// <param name="input">Instance of ShipmentRequestRequest to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ShipmentRequestRequest input) {
            if (input == null)
                return false;

            // String members compare by ordinal value through string.Equals; the transaction
            // reference relies on its own Equals.
            return 
                (
                    this.RequestOption == input.RequestOption ||
                    (this.RequestOption != null &&
                    this.RequestOption.Equals(input.RequestOption))
                ) && 
                (
                    this.SubVersion == input.SubVersion ||
                    (this.SubVersion != null &&
                    this.SubVersion.Equals(input.SubVersion))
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
        public override int GetHashCode() {
            unchecked // Overflow is fine, just wrap
            {
                // Members are mixed in a fixed order, so moving a line changes every hash this
                // returns; equal instances still hash alike because both sides skip the same
                // nulls.
                int hashCode = 41;
                if (this.RequestOption != null)
                    hashCode = hashCode * 59 + this.RequestOption.GetHashCode();
                if (this.SubVersion != null)
                    hashCode = hashCode * 59 + this.SubVersion.GetHashCode();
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
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Nothing further is checked here; a non-null RequestOption is the only rule, enforced
            // in the constructor.
            yield break;
        }
    }
}

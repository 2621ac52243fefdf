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
    /// Only in ShipmentRequest
    /// </summary>
    [DataContract]
    public partial class ShipmentServiceOptionsPreAlertNotification :  IEquatable<ShipmentServiceOptionsPreAlertNotification>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShipmentServiceOptionsPreAlertNotification" /> class.
        /// </summary>
        /// <param name="eMailMessage">eMailMessage.</param>
        /// <param name="voiceMessage">voiceMessage.</param>
        /// <param name="textMessage">textMessage.</param>
        /// <param name="locale">locale (required).</param>
        public ShipmentServiceOptionsPreAlertNotification(PreAlertNotificationEMailMessage eMailMessage = default(PreAlertNotificationEMailMessage), PreAlertNotificationVoiceMessage voiceMessage = default(PreAlertNotificationVoiceMessage), PreAlertNotificationTextMessage textMessage = default(PreAlertNotificationTextMessage), PreAlertNotificationLocale locale = default(PreAlertNotificationLocale))
        {
            // to ensure "locale" is required (not null)
            if (locale == null)
            {
                // Locale is the only required member, so it is checked first and a null value
                // throws before any other field is assigned.
                throw new InvalidDataException("locale is a required property for ShipmentServiceOptionsPreAlertNotification and cannot be null");
            }
            else
            {
                this.Locale = locale;
            }
            // The three message members are optional and may all be null together; nothing here
            // demands that at least one be set.
            this.EMailMessage = eMailMessage;
            this.VoiceMessage = voiceMessage;
            this.TextMessage = textMessage;
        }
        
        /// <summary>
        /// Gets or Sets EMailMessage
        /// </summary>
        [DataMember(Name="EMailMessage", EmitDefaultValue=false)]
        public PreAlertNotificationEMailMessage EMailMessage { get; set; }

        /// <summary>
        /// Gets or Sets VoiceMessage
        /// </summary>
        [DataMember(Name="VoiceMessage", EmitDefaultValue=false)]
        public PreAlertNotificationVoiceMessage VoiceMessage { get; set; }

        /// <summary>
        /// Gets or Sets TextMessage
        /// </summary>
        [DataMember(Name="TextMessage", EmitDefaultValue=false)]
        public PreAlertNotificationTextMessage TextMessage { get; set; }

        /// <summary>
        /// Gets or Sets Locale
        /// </summary>
        [DataMember(Name="Locale", EmitDefaultValue=false)]
        public PreAlertNotificationLocale Locale { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class ShipmentServiceOptionsPreAlertNotification {\n");
            // Null members append nothing, leaving only the label on that line.
            sb.Append("  EMailMessage: ").Append(EMailMessage).Append("\n");
            sb.Append("  VoiceMessage: ").Append(VoiceMessage).Append("\n");
            sb.Append("  TextMessage: ").Append(TextMessage).Append("\n");
            sb.Append("  Locale: ").Append(Locale).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Output follows the DataMember names, and null members are dropped because
            // EmitDefaultValue is false.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Any object of another type, or null, becomes null through "as" and compares unequal.
            return this.Equals(input as ShipmentServiceOptionsPreAlertNotification);
        }

        /// <summary>
        /// Returns true if ShipmentServiceOptionsPreAlertNotification instances are equal
        /// </summary>
        /// <param name="input">Instance of ShipmentServiceOptionsPreAlertNotification to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ShipmentServiceOptionsPreAlertNotification input)
        {
            if (input == null)
                return false;

            // Two instances are equal only when all four members match, each by reference, both
            // null, or this side's Equals.
            return 
                (
                    this.EMailMessage == input.EMailMessage ||
                    (this.EMailMessage != null &&
                    this.EMailMessage.Equals(input.EMailMessage))
                ) && 
                (
                    this.VoiceMessage == input.VoiceMessage ||
                    (this.VoiceMessage != null &&
                    this.VoiceMessage.Equals(input.VoiceMessage))
                ) && 
                (
                    this.TextMessage == input.TextMessage ||
                    (this.TextMessage != null &&
                    this.TextMessage.Equals(input.TextMessage))
                ) && 
                (
                    this.Locale == input.Locale ||
                    (this.Locale != null &&
                    this.Locale.Equals(input.Locale))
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
                // Same scheme as the other models: seed 41, then hash * 59 + member hash for each
                // non-null member, wrapping on overflow. Because null members are skipped, two
                // instances that differ only in which member is null can still share a hash, which
                // is allowed as long as Equals separates them.
                int hashCode = 41;
                if (this.EMailMessage != null)
                    hashCode = hashCode * 59 + this.EMailMessage.GetHashCode();
                if (this.VoiceMessage != null)
                    hashCode = hashCode * 59 + this.VoiceMessage.GetHashCode();
                if (this.TextMessage != null)
                    hashCode = hashCode * 59 + this.TextMessage.GetHashCode();
                if (this.Locale != null)
                    hashCode = hashCode * 59 + this.Locale.GetHashCode();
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
            // Always succeeds; the only enforced rule is the non-null Locale at construction.
            yield break;
        }
    }
}

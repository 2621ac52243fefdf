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
    public partial class ShipmentServiceOptionsNotification :  IEquatable<ShipmentServiceOptionsNotification>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShipmentServiceOptionsNotification" /> class.
        /// </summary>
        /// <param name="notificationCode">To Indicate the notification type.  Values:  1 UPS generates email failure notification 2012 to your email account. 6 Receiver&#39;s email address 7 Merchant gift card notification (Email address to send the merchant gift card receipt to) 8 Five (5) additional email addresses (UPS sends the label and supporting documentation to the email address). An empty notification element is required to get label and document notification in response (Return rye labels only). (required).</param>
        /// <param name="eMail">eMail (required).</param>
        /// <param name="voiceMessage">voiceMessage.</param>
        /// <param name="textMessage">textMessage.</param>
        /// <param name="locale">locale.</param>
        public ShipmentServiceOptionsNotification(string notificationCode = default(string), NotificationEMail eMail = default(NotificationEMail), NotificationVoiceMessage voiceMessage = default(NotificationVoiceMessage), NotificationTextMessage textMessage = default(NotificationTextMessage), NotificationLocale locale = default(NotificationLocale))
        {
            // to ensure "notificationCode" is required (not null)
            if (notificationCode == null)
            {
                // The null check runs before any assignment, so a failed call never yields a
                // half-built object; an empty string still passes, since only null is rejected.
                throw new InvalidDataException("notificationCode is a required property for ShipmentServiceOptionsNotification and cannot be null");
            }
            else
            {
                // The setter is public and unchecked, so code after construction can still set
                // NotificationCode to null, and with EmitDefaultValue=false a null value is simply
                // left out of the serialized request.
                this.NotificationCode = notificationCode;
            }
            // to ensure "eMail" is required (not null)
            if (eMail == null)
            {
                // EMail is checked only after NotificationCode, so when both are null the message
                // names notificationCode first.
                throw new InvalidDataException("eMail is a required property for ShipmentServiceOptionsNotification and cannot be null");
            }
            else
            {
                this.EMail = eMail;
            }
            // The optional members are stored as given, null included; null ones are omitted on
            // serialization rather than sent as empty elements.
            this.VoiceMessage = voiceMessage;
            this.TextMessage = textMessage;
            this.Locale = locale;
        }
        
        /// <summary>
        /// To Indicate the notification type.  Values:  1 UPS generates email failure notification 2012 to your email account. 6 Receiver&#39;s email address 7 Merchant gift card notification (Email address to send the merchant gift card receipt to) 8 Five (5) additional email addresses (UPS sends the label and supporting documentation to the email address). An empty notification element is required to get label and document notification in response (Return rye labels only)
        /// </summary>
        /// <value>To Indicate the notification type.  Values:  1 UPS generates email failure notification 2012 to your email account. 6 Receiver&#39;s email address 7 Merchant gift card notification (Email address to send the merchant gift card receipt to) 8 Five (5) additional email addresses (UPS sends the label and supporting documentation to the email address). An empty notification element is required to get label and document notification in response (Return rye labels only)</value>
        [DataMember(Name="NotificationCode", EmitDefaultValue=false)]
        public string NotificationCode { get; set; }

        /// <summary>
        /// Gets or Sets EMail
        /// </summary>
        [DataMember(Name="EMail", EmitDefaultValue=false)]
        public NotificationEMail EMail { get; set; }

        /// <summary>
        /// Gets or Sets VoiceMessage
        /// </summary>
        [DataMember(Name="VoiceMessage", EmitDefaultValue=false)]
        public NotificationVoiceMessage VoiceMessage { get; set; }

        /// <summary>
        /// Gets or Sets TextMessage
        /// </summary>
        [DataMember(Name="TextMessage", EmitDefaultValue=false)]
        public NotificationTextMessage TextMessage { get; set; }

        /// <summary>
        /// Gets or Sets Locale
        /// </summary>
        [DataMember(Name="Locale", EmitDefaultValue=false)]
        public NotificationLocale Locale { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class ShipmentServiceOptionsNotification {\n");
            // StringBuilder.Append with a null value appends nothing, so a missing member prints
            // as an empty value after its label rather than failing.
            sb.Append("  NotificationCode: ").Append(NotificationCode).Append("\n");
            sb.Append("  EMail: ").Append(EMail).Append("\n");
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
            // Json.NET honours the DataContract and DataMember attributes, so the JSON uses the
            // DataMember names and, because EmitDefaultValue is false, leaves out null members.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A non-matching type turns into null through "as" and so compares unequal instead of
            // throwing.
            return this.Equals(input as ShipmentServiceOptionsNotification);
        }

        /// <summary>
        /// Returns true if ShipmentServiceOptionsNotification instances are equal
        /// </summary>
        /// <param name="input">Instance of ShipmentServiceOptionsNotification to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ShipmentServiceOptionsNotification input)
        {
            if (input == null)
                return false;

            // Each member counts as equal when both sides are the same reference or both null, or
            // else when this side's Equals agrees; nested members therefore compare by their own
            // Equals overrides.
            return 
                (
                    this.NotificationCode == input.NotificationCode ||
                    (this.NotificationCode != null &&
                    this.NotificationCode.Equals(input.NotificationCode))
                ) && 
                (
                    this.EMail == input.EMail ||
                    (this.EMail != null &&
                    this.EMail.Equals(input.EMail))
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
            // Unchecked arithmetic lets the running product wrap around on int overflow instead of
            // throwing when the build checks arithmetic overflow.
            unchecked // Overflow is fine, just wrap
            {
                // Start from 41 and, for each non-null member in declaration order, multiply by 59
                // and add that member's hash; e.g. with only NotificationCode set, the result is
                // 41 * 59 + hash(NotificationCode) = 2419 + hash(NotificationCode). Null members
                // are skipped rather than mixed in as zero.
                int hashCode = 41;
                if (this.NotificationCode != null)
                    hashCode = hashCode * 59 + this.NotificationCode.GetHashCode();
                if (this.EMail != null)
                    hashCode = hashCode * 59 + this.EMail.GetHashCode();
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
            // No rules are added here, so validation through IValidatableObject always succeeds;
            // the required-field checks exist only in the constructor.
            yield break;
        }
    }
}

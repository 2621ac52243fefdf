using System.Linq;
using System.IO;
using System.Text;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// Only EMailAddress must be non-null. The other six fields are optional and are omitted from
    /// the JSON when they are null.
    /// </summary>
    [DataContract]
    public class LabelDeliveryEMail :  IEquatable<LabelDeliveryEMail>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LabelDeliveryEMail" /> class.
        /// </summary>
        /// <param name="eMailAddress">eMailAddress (required).</param>
        /// <param name="undeliverableEMailAddress">undeliverableEMailAddress.</param>
        /// <param name="fromEMailAddress">fromEMailAddress.</param>
        /// <param name="fromName">fromName.</param>
        /// <param name="memo">memo.</param>
        /// <param name="subject">subject.</param>
        /// <param name="subjectCode">subjectCode.</param>
        public LabelDeliveryEMail(string eMailAddress = null, string undeliverableEMailAddress = null, string fromEMailAddress = null, string fromName = null, string memo = null, string subject = null, string subjectCode = null)
        {
            // to ensure "eMailAddress" is required (not null)
            if (eMailAddress == null)
            {
                // Only a null address is rejected. An empty string or a malformed address passes.
                throw new InvalidDataException("eMailAddress is a required property for LabelDeliveryEMail and cannot be null");
            }
            else
            {
                // The address is stored as given, without trimming or checking its format.
                this.EMailAddress = eMailAddress;
            }
            // The optional fields are assigned as given, so null stays null and is left out of the
            // JSON.
            this.UndeliverableEMailAddress = undeliverableEMailAddress;
            this.FromEMailAddress = fromEMailAddress;
            this.FromName = fromName;
            this.Memo = memo;
            this.Subject = subject;
            this.SubjectCode = subjectCode;
        }
        
        /// <summary>
        /// Gets or Sets EMailAddress
        /// </summary>
        [DataMember(Name="EMailAddress", EmitDefaultValue=false)]
        public string EMailAddress { get; set; }
        /// <summary>
        /// Gets or Sets UndeliverableEMailAddress
        /// </summary>
        [DataMember(Name="UndeliverableEMailAddress", EmitDefaultValue=false)]
        public string UndeliverableEMailAddress { get; set; }
        /// <summary>
        /// Gets or Sets FromEMailAddress
        /// </summary>
        [DataMember(Name="FromEMailAddress", EmitDefaultValue=false)]
        public string FromEMailAddress { get; set; }
        /// <summary>
        /// Gets or Sets FromName
        /// </summary>
        [DataMember(Name="FromName", EmitDefaultValue=false)]
        public string FromName { get; set; }
        /// <summary>
        /// Gets or Sets Memo
        /// </summary>
        [DataMember(Name="Memo", EmitDefaultValue=false)]
        public string Memo { get; set; }
        /// <summary>
        /// Gets or Sets Subject
        /// </summary>
        [DataMember(Name="Subject", EmitDefaultValue=false)]
        public string Subject { get; set; }
        /// <summary>
        /// Gets or Sets SubjectCode
        /// </summary>
        [DataMember(Name="SubjectCode", EmitDefaultValue=false)]
        public string SubjectCode { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Null fields print as a blank value after their label.
            var sb = new StringBuilder();
            sb.Append("class LabelDeliveryEMail {\n");
            sb.Append("  EMailAddress: ").Append(EMailAddress).Append("\n");
            sb.Append("  UndeliverableEMailAddress: ").Append(UndeliverableEMailAddress).Append("\n");
            sb.Append("  FromEMailAddress: ").Append(FromEMailAddress).Append("\n");
            sb.Append("  FromName: ").Append(FromName).Append("\n");
            sb.Append("  Memo: ").Append(Memo).Append("\n");
            sb.Append("  Subject: ").Append(Subject).Append("\n");
            sb.Append("  SubjectCode: ").Append(SubjectCode).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Only non-null members appear in the indented JSON.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null input or one of another type gives false.
            return this.Equals(input as LabelDeliveryEMail);
        }

        /// <summary>
        /// Returns true if LabelDeliveryEMail instances are equal
        /// </summary>
        /// <param name="input">Instance of LabelDeliveryEMail to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(LabelDeliveryEMail input)
        {
            // A null input is never equal to this instance.
            if (input == null)
                return false;

            // All seven strings are compared by content and with case sensitivity, so addresses
            // that differ only in letter case are not equal.
            return 
                (
                    this.EMailAddress == input.EMailAddress ||
                    (this.EMailAddress != null &&
                    this.EMailAddress.Equals(input.EMailAddress))
                ) && 
                (
                    this.UndeliverableEMailAddress == input.UndeliverableEMailAddress ||
                    (this.UndeliverableEMailAddress != null &&
                    this.UndeliverableEMailAddress.Equals(input.UndeliverableEMailAddress))
                ) && 
                (
                    this.FromEMailAddress == input.FromEMailAddress ||
                    (this.FromEMailAddress != null &&
                    this.FromEMailAddress.Equals(input.FromEMailAddress))
                ) && 
                (
                    this.FromName == input.FromName ||
                    (this.FromName != null &&
                    this.FromName.Equals(input.FromName))
                ) && 
                (
                    this.Memo == input.Memo ||
                    (this.Memo != null &&
                    this.Memo.Equals(input.Memo))
                ) && 
                (
                    this.Subject == input.Subject ||
                    (this.Subject != null &&
                    this.Subject.Equals(input.Subject))
                ) && 
                (
                    this.SubjectCode == input.SubjectCode ||
                    (this.SubjectCode != null &&
                    this.SubjectCode.Equals(input.SubjectCode))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The hash starts at 41, and each non-null field adds hash * 59 + fieldHash. For
            // example, only EMailAddress with hash 10 gives 2429. String hashes in .NET Framework
            // are stable within a process, but they are not a fixed value to store.
            int hashCode = 41;
            if (this.EMailAddress != null)
                hashCode = hashCode * 59 + this.EMailAddress.GetHashCode();
            if (this.UndeliverableEMailAddress != null)
                hashCode = hashCode * 59 + this.UndeliverableEMailAddress.GetHashCode();
            if (this.FromEMailAddress != null)
                hashCode = hashCode * 59 + this.FromEMailAddress.GetHashCode();
            if (this.FromName != null)
                hashCode = hashCode * 59 + this.FromName.GetHashCode();
            if (this.Memo != null)
                hashCode = hashCode * 59 + this.Memo.GetHashCode();
            if (this.Subject != null)
                hashCode = hashCode * 59 + this.Subject.GetHashCode();
            if (this.SubjectCode != null)
                hashCode = hashCode * 59 + this.SubjectCode.GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Yields no results, so IValidatableObject validation always passes.
            yield break;
        }
    }
}

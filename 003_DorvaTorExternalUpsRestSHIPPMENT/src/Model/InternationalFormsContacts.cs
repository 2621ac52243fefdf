namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Text;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// The container for the definition of Contacts.
    /// </summary>
    [DataContract]
    public class InternationalFormsContacts : IEquatable<InternationalFormsContacts>, IValidatableObject
    {
        /// <summary>
        /// Every contact is optional. Any argument may be null and is stored without a check, so an
        /// instance with no contacts at all is allowed.
        /// </summary>
        public InternationalFormsContacts(ContactsForwardAgent forwardAgent = default(ContactsForwardAgent), ContactsUltimateConsignee ultimateConsignee = default(ContactsUltimateConsignee), ContactsIntermediateConsignee intermediateConsignee = default(ContactsIntermediateConsignee), ContactsProducer producer = default(ContactsProducer), ContactsSoldTo soldTo = default(ContactsSoldTo))
        {
            this.ForwardAgent = forwardAgent;
            this.UltimateConsignee = ultimateConsignee;
            this.IntermediateConsignee = intermediateConsignee;
            this.Producer = producer;
            this.SoldTo = soldTo;
        }
        
        /// <summary>
        /// Gets or Sets ForwardAgent
        /// </summary>
        [DataMember(Name = "ForwardAgent", EmitDefaultValue = false)]
        public ContactsForwardAgent ForwardAgent { get; set; }

        /// <summary>
        /// Gets or Sets UltimateConsignee
        /// </summary>
        [DataMember(Name = "UltimateConsignee", EmitDefaultValue = false)]
        public ContactsUltimateConsignee UltimateConsignee { get; set; }

        /// <summary>
        /// Gets or Sets IntermediateConsignee
        /// </summary>
        [DataMember(Name = "IntermediateConsignee", EmitDefaultValue = false)]
        public ContactsIntermediateConsignee IntermediateConsignee { get; set; }

        /// <summary>
        /// Gets or Sets Producer
        /// </summary>
        [DataMember(Name = "Producer", EmitDefaultValue = false)]
        public ContactsProducer Producer { get; set; }

        /// <summary>
        /// Gets or Sets SoldTo
        /// </summary>
        [DataMember(Name = "SoldTo", EmitDefaultValue = false)]
        public ContactsSoldTo SoldTo { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class InternationalFormsContacts {\n");
            // Each nested contact is written using its own ToString. A null contact appends
            // nothing, which leaves the label with an empty value.
            sb.Append("  ForwardAgent: ").Append(ForwardAgent).Append("\n");
            sb.Append("  UltimateConsignee: ").Append(UltimateConsignee).Append("\n");
            sb.Append("  IntermediateConsignee: ").Append(IntermediateConsignee).Append("\n");
            sb.Append("  Producer: ").Append(Producer).Append("\n");
            sb.Append("  SoldTo: ").Append(SoldTo).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
        
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Contacts that are null are left out of the JSON because EmitDefaultValue is false,
            // so an instance with no contacts serializes to an empty object.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null argument or one of another type makes the cast yield null, so the result is
            // false.
            return this.Equals(input as InternationalFormsContacts);
        }

        /// <summary>
        /// Returns true if InternationalFormsContacts instances are equal
        /// </summary>
        /// <param name="input">Instance of InternationalFormsContacts to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(InternationalFormsContacts input)
        {
            if (input == null)
                return false;

            // Contacts are compared through their own Equals. Two null contacts count as equal,
            // and a null on only one side makes the result false.
            return 
                (
                    this.ForwardAgent == input.ForwardAgent ||
                    (this.ForwardAgent != null &&
                    this.ForwardAgent.Equals(input.ForwardAgent))
                ) && 
                (
                    this.UltimateConsignee == input.UltimateConsignee ||
                    (this.UltimateConsignee != null &&
                    this.UltimateConsignee.Equals(input.UltimateConsignee))
                ) && 
                (
                    this.IntermediateConsignee == input.IntermediateConsignee ||
                    (this.IntermediateConsignee != null &&
                    this.IntermediateConsignee.Equals(input.IntermediateConsignee))
                ) && 
                (
                    this.Producer == input.Producer ||
                    (this.Producer != null &&
                    this.Producer.Equals(input.Producer))
                ) && 
                (
                    this.SoldTo == input.SoldTo ||
                    (this.SoldTo != null &&
                    this.SoldTo.Equals(input.SoldTo))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Unchecked lets the running product wrap on overflow instead of throwing.
            unchecked // Overflow is fine, just wrap
            {
                // Null contacts are skipped, so if every contact is null the hash stays 41. With a
                // single contact whose hash is h, the result is 2419 + h.
                int hashCode = 41;
                if (this.ForwardAgent != null)
                    hashCode = hashCode * 59 + this.ForwardAgent.GetHashCode();
                if (this.UltimateConsignee != null)
                    hashCode = hashCode * 59 + this.UltimateConsignee.GetHashCode();
                if (this.IntermediateConsignee != null)
                    hashCode = hashCode * 59 + this.IntermediateConsignee.GetHashCode();
                if (this.Producer != null)
                    hashCode = hashCode * 59 + this.Producer.GetHashCode();
                if (this.SoldTo != null)
                    hashCode = hashCode * 59 + this.SoldTo.GetHashCode();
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
            // Yields nothing, so IValidatableObject validation never reports an error for this
            // type.
            yield break;
        }
    }
}

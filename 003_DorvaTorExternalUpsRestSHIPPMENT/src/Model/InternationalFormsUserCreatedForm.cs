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
    /// Holds a single list of document IDs. A null list is rejected at construction, but an empty
    /// one is accepted.
    /// </summary>
    [DataContract]
    public class InternationalFormsUserCreatedForm :  IEquatable<InternationalFormsUserCreatedForm>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InternationalFormsUserCreatedForm" /> class.
        /// </summary>
        /// <param name="documentID">Min Length: 1         Max Length of each array item: 35         Max Occurs : 2     (required).</param>
        public InternationalFormsUserCreatedForm(List<string> documentID = null)
        {
            // to ensure "documentID" is required (not null)
            if (documentID == null)
            {
                // Thrown before any field is set. InvalidDataException comes from System.IO.
                throw new InvalidDataException("documentID is a required property for InternationalFormsUserCreatedForm and cannot be null");
            }
            else
            {
                // The caller's list is stored by reference. Item count and item length are not
                // checked.
                this.DocumentID = documentID;
            }
        }
        
        /// <summary>
        /// Min Length: 1         Max Length of each array item: 35         Max Occurs : 2
        /// </summary>
        /// <value>Min Length: 1         Max Length of each array item: 35         Max Occurs : 2</value>
        [DataMember(Name="DocumentID", EmitDefaultValue=false)]
        public List<string> DocumentID { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The list prints as its type name, not as the IDs it holds.
            var sb = new StringBuilder();
            sb.Append("class InternationalFormsUserCreatedForm {\n");
            sb.Append("  DocumentID: ").Append(DocumentID).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Serialises the list as a JSON array under "DocumentID". It is omitted if the
            // property was later set to null.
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
            return this.Equals(input as InternationalFormsUserCreatedForm);
        }

        /// <summary>
        /// Returns true if InternationalFormsUserCreatedForm instances are equal
        /// </summary>
        /// <param name="input">Instance of InternationalFormsUserCreatedForm to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(InternationalFormsUserCreatedForm input)
        {
            if (input == null)
                return false;

            // Two lists match when they are the same reference, or when both are non-null with the
            // same items in the same order. One null list against an empty list does not match.
            return 
                (
                    this.DocumentID == input.DocumentID ||
                    this.DocumentID != null &&
                    input.DocumentID != null &&
                    this.DocumentID.SequenceEqual(input.DocumentID)
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // An object whose list is null hashes to 41. Otherwise the result is 41 * 59 + the
            // hash of the List object, which does not depend on its items.
            int hashCode = 41;
            if (this.DocumentID != null)
                hashCode = hashCode * 59 + this.DocumentID.GetHashCode();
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

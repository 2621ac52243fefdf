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
    /// Electronic Form(s) applicable to this shipment. 
    /// </summary>
    [DataContract]
    public class ShipmentResultsForm :  IEquatable<ShipmentResultsForm>, IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="ShipmentResultsForm" /> class.
        /// </summary>
        /// <param name="code">When the Low Value (LVS) request option is set to &#x27;1&#x27; (ON), each electronic form will contain an invoice line total amount. (required).</param>
        /// <param name="description">An electronic form (invoice) in PDF format. (required).</param>
        /// <param name="image">Image.</param>
        /// <param name="formGroupId">A unique identifier used to associate multiple paperless forms that have been uploaded to UPS.&lt;br&gt;Required when the Paperless Trade request option is set to &#x27;1&#x27; (upload documents to UPS) AND UPS Document Tracking (Form Group ID) request option is set to &#x27;1&#x27; (on). NOTE: In the rare event that you are not supplying an LVS Invoice or a paperless form, the PRIORREQUEST.REQUEST.TRANSACTIONREFERENCE must be used.&lt;br&gt; Max Length: 35&lt;br&gt; For more information on use of Form Group ID, refer to &lt;strong&gt;Paperless Invoices&lt;/strong&gt; section within the &lt;strong&gt;Invoice&lt;/strong&gt; topic. For more information on UPS Document Tracking, refer to &lt;strong&gt;UPS Document Tracking&lt;/strong&gt; section within the &lt;strong&gt;Document Tracking&lt;/strong&gt; topic.&lt;br&gt; &lt;strong&gt;Ground Freight Pricing:&lt;/strong&gt;&lt;br&gt; This field will be returned by the Ground Freight Pricing web service, but the unique identifier is only needed for shipping in-boud Forms to UPS via the Advance Ship Notice (ASN) api.  (optional).</param>
        /// <param name="formGroupIdName">FormGroupIdName.</param>
        public ShipmentResultsForm(string code = default(string), string description = default(string), FormImage image = default(FormImage), string formGroupId = default(string), string formGroupIdName = default(string))
        {
            // to ensure "code" is required (not null)
            if (code == null) 
            {
                // Code is checked first, so when both Code and Description are null the exception
                // names Code; an empty string passes because only null is rejected.
                throw new InvalidDataException("code is a required property for ShipmentResultsForm and cannot be null");
            }
            else
            {
                // The null guard runs only here; the public setter still accepts null later, so
                // Equals and GetHashCode below still handle a null Code.
                this.Code = code;
            }
            // to ensure "description" is required (not null)
            if (description == null) 
            {
                // Thrown only after Code has passed; Description is required to be non-null, and
                // an empty string is accepted.
                throw new InvalidDataException("description is a required property for ShipmentResultsForm and cannot be null");
            }
            else
            {
                this.Description = description;
            }
            // Image, FormGroupId and FormGroupIdName are optional and stored as given, null
            // included; with EmitDefaultValue=false a null member is left out of the data-contract
            // output.
            this.Image = image;
            this.FormGroupId = formGroupId;
            this.FormGroupIdName = formGroupIdName;
        }
        
        /// <summary>
        /// When the Low Value (LVS) request option is set to &#x27;1&#x27; (ON), each electronic form will contain an invoice line total amount.
        /// </summary>
        /// <value>When the Low Value (LVS) request option is set to &#x27;1&#x27; (ON), each electronic form will contain an invoice line total amount.</value>
        [DataMember(Name="Code", EmitDefaultValue=false)]
        public string Code { get; set; }
        /// <summary>
        /// An electronic form (invoice) in PDF format.
        /// </summary>
        /// <value>An electronic form (invoice) in PDF format.</value>
        [DataMember(Name="Description", EmitDefaultValue=false)]
        public string Description { get; set; }
        /// <summary>
        /// Gets or Sets Image
        /// </summary>
        [DataMember(Name="Image", EmitDefaultValue=false)]
        public FormImage Image { get; set; }
        /// <summary>
        /// A unique identifier used to associate multiple paperless forms that have been uploaded to UPS.&lt;br&gt;Required when the Paperless Trade request option is set to &#x27;1&#x27; (upload documents to UPS) AND UPS Document Tracking (Form Group ID) request option is set to &#x27;1&#x27; (on). NOTE: In the rare event that you are not supplying an LVS Invoice or a paperless form, the PRIORREQUEST.REQUEST.TRANSACTIONREFERENCE must be used.&lt;br&gt; Max Length: 35&lt;br&gt; For more information on use of Form Group ID, refer to &lt;strong&gt;Paperless Invoices&lt;/strong&gt; section within the &lt;strong&gt;Invoice&lt;/strong&gt; topic. For more information on UPS Document Tracking, refer to &lt;strong&gt;UPS Document Tracking&lt;/strong&gt; section within the &lt;strong&gt;Document Tracking&lt;/strong&gt; topic.&lt;br&gt; &lt;strong&gt;Ground Freight Pricing:&lt;/strong&gt;&lt;br&gt; This field will be returned by the Ground Freight Pricing web service, but the unique identifier is only needed for shipping in-boud Forms to UPS via the Advance Ship Notice (ASN) api.
        /// </summary>
        /// <value>A unique identifier used to associate multiple paperless forms that have been uploaded to UPS.&lt;br&gt;Required when the Paperless Trade request option is set to &#x27;1&#x27; (upload documents to UPS) AND UPS Document Tracking (Form Group ID) request option is set to &#x27;1&#x27; (on). NOTE: In the rare event that you are not supplying an LVS Invoice or a paperless form, the PRIORREQUEST.REQUEST.TRANSACTIONREFERENCE must be used.&lt;br&gt; Max Length: 35&lt;br&gt; For more information on use of Form Group ID, refer to &lt;strong&gt;Paperless Invoices&lt;/strong&gt; section within the &lt;strong&gt;Invoice&lt;/strong&gt; topic. For more information on UPS Document Tracking, refer to &lt;strong&gt;UPS Document Tracking&lt;/strong&gt; section within the &lt;strong&gt;Document Tracking&lt;/strong&gt; topic.&lt;br&gt; &lt;strong&gt;Ground Freight Pricing:&lt;/strong&gt;&lt;br&gt; This field will be returned by the Ground Freight Pricing web service, but the unique identifier is only needed for shipping in-boud Forms to UPS via the Advance Ship Notice (ASN) api.</value>
        [DataMember(Name="FormGroupId", EmitDefaultValue=false)]
        public string FormGroupId { get; set; }
        /// <summary>
        /// Gets or Sets FormGroupIdName
        /// </summary>
        [DataMember(Name="FormGroupIdName", EmitDefaultValue=false)]
        public string FormGroupIdName { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            // The text form is for reading and logging only; nested objects show through their own
            // ToString, and a null member shows as nothing after the label.
            sb.Append("class ShipmentResultsForm {\n");
            sb.Append("  Code: ").Append(Code).Append("\n");
            sb.Append("  Description: ").Append(Description).Append("\n");
            sb.Append("  Image: ").Append(Image).Append("\n");
            sb.Append("  FormGroupId: ").Append(FormGroupId).Append("\n");
            sb.Append("  FormGroupIdName: ").Append(FormGroupIdName).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Serializes the whole object with indentation, the required and the optional members
            // alike.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Any object that is not a ShipmentResultsForm, null included, turns into null here,
            // so the typed overload returns false for it.
            return this.Equals(input as ShipmentResultsForm);
        }

        /// <summary>
        /// Returns true if ShipmentResultsForm instances are equal
        /// </summary>
        /// <param name="input">Instance of ShipmentResultsForm to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ShipmentResultsForm input)
        {
            if (input == null)
                return false;

            // Each member is equal when both references match, both nulls included, or when Equals
            // on this side's member says so; every member must match.
            return 
                (
                    this.Code == input.Code ||
                    (this.Code != null &&
                    this.Code.Equals(input.Code))
                ) && 
                (
                    this.Description == input.Description ||
                    (this.Description != null &&
                    this.Description.Equals(input.Description))
                ) && 
                (
                    this.Image == input.Image ||
                    (this.Image != null &&
                    this.Image.Equals(input.Image))
                ) && 
                (
                    this.FormGroupId == input.FormGroupId ||
                    (this.FormGroupId != null &&
                    this.FormGroupId.Equals(input.FormGroupId))
                ) && 
                (
                    this.FormGroupIdName == input.FormGroupIdName ||
                    (this.FormGroupIdName != null &&
                    this.FormGroupIdName.Equals(input.FormGroupIdName))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Multiply-and-add can pass int.MaxValue; unchecked lets it wrap instead of throwing
            // OverflowException.
            unchecked // Overflow is fine, just wrap
            {
                // Start at 41 and fold in each non-null member as hash * 59 + member hash; a null
                // member is skipped rather than added as zero. With Code hashing to 7 and
                // everything else null the result is 41 * 59 + 7 = 2426.
                int hashCode = 41;
                if (this.Code != null)
                    hashCode = hashCode * 59 + this.Code.GetHashCode();
                if (this.Description != null)
                    hashCode = hashCode * 59 + this.Description.GetHashCode();
                if (this.Image != null)
                    hashCode = hashCode * 59 + this.Image.GetHashCode();
                if (this.FormGroupId != null)
                    hashCode = hashCode * 59 + this.FormGroupId.GetHashCode();
                if (this.FormGroupIdName != null)
                    hashCode = hashCode * 59 + this.FormGroupIdName.GetHashCode();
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
            // No rules are checked here, so validation through IValidatableObject always passes,
            // even with a null Code set after construction.
            yield break;
        }
    }

}

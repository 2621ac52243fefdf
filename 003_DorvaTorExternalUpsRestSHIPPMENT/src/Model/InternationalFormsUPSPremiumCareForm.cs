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
    /// All five constructor arguments must be non-null. JSON leaves out only members that are set
    /// to null after construction.
    /// </summary>
    [DataContract]
    public class InternationalFormsUPSPremiumCareForm :  IEquatable<InternationalFormsUPSPremiumCareForm>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InternationalFormsUPSPremiumCareForm" /> class.
        /// </summary>
        /// <param name="shipmentDate">              (required).</param>
        /// <param name="pageSize">Enumeration: [ Size8X11, Size4X6 ] (required).</param>
        /// <param name="printType">Enumeration: [ Document, Exchange, Recipient, International Invoice, Export/Declaration, File Format ] (required).</param>
        /// <param name="numOfCopies">3 (Document), 4(Exchange), 2 (Recipient), &gt;10 ( International Invoice, Export/Declaration, File Format)          Required for request on Image services (required).</param>
        /// <param name="languageForUPSPremiumCare">languageForUPSPremiumCare (required).</param>
        public InternationalFormsUPSPremiumCareForm(string shipmentDate = null, string pageSize = null, string printType = null, string numOfCopies = null, UPSPremiumCareFormLanguageForUPSPremiumCare languageForUPSPremiumCare = null)
        {
            // to ensure "shipmentDate" is required (not null)
            if (shipmentDate == null)
            {
                // The checks run in parameter order, so the first null argument decides which
                // message is thrown. Fields before it are already set on the instance, but the
                // instance is never returned to the caller.
                throw new InvalidDataException("shipmentDate is a required property for InternationalFormsUPSPremiumCareForm and cannot be null");
            }
            else
            {
                // The date is kept as a string. Its format is not checked here.
                this.ShipmentDate = shipmentDate;
            }
            // to ensure "pageSize" is required (not null)
            if (pageSize == null)
            {
                throw new InvalidDataException("pageSize is a required property for InternationalFormsUPSPremiumCareForm and cannot be null");
            }
            else
            {
                // The page size is stored as text. A value outside the documented enumeration is
                // not rejected.
                this.PageSize = pageSize;
            }
            // to ensure "printType" is required (not null)
            if (printType == null)
            {
                throw new InvalidDataException("printType is a required property for InternationalFormsUPSPremiumCareForm and cannot be null");
            }
            else
            {
                // The print type is stored as text, and the value is not checked against the
                // documented list.
                this.PrintType = printType;
            }
            // to ensure "numOfCopies" is required (not null)
            if (numOfCopies == null)
            {
                throw new InvalidDataException("numOfCopies is a required property for InternationalFormsUPSPremiumCareForm and cannot be null");
            }
            else
            {
                // The copy count is a string, so a value that is not a number is accepted. The
                // documented counts per print type are not applied here.
                this.NumOfCopies = numOfCopies;
            }
            // to ensure "languageForUPSPremiumCare" is required (not null)
            if (languageForUPSPremiumCare == null)
            {
                throw new InvalidDataException("languageForUPSPremiumCare is a required property for InternationalFormsUPSPremiumCareForm and cannot be null");
            }
            else
            {
                // The object is stored by reference. Its own checks, if any, are whatever its type
                // does.
                this.LanguageForUPSPremiumCare = languageForUPSPremiumCare;
            }
        }
        
        /// <summary>
        /// Gets or Sets ShipmentDate
        /// </summary>
        [DataMember(Name="ShipmentDate", EmitDefaultValue=false)]
        public string ShipmentDate { get; set; }
        /// <summary>
        /// Enumeration: [ Size8X11, Size4X6 ]
        /// </summary>
        /// <value>Enumeration: [ Size8X11, Size4X6 ]</value>
        [DataMember(Name="PageSize", EmitDefaultValue=false)]
        public string PageSize { get; set; }
        /// <summary>
        /// Enumeration: [ Document, Exchange, Recipient, International Invoice, Export/Declaration, File Format ]
        /// </summary>
        /// <value>Enumeration: [ Document, Exchange, Recipient, International Invoice, Export/Declaration, File Format ]</value>
        [DataMember(Name="PrintType", EmitDefaultValue=false)]
        public string PrintType { get; set; }
        /// <summary>
        /// 3 (Document), 4(Exchange), 2 (Recipient), &gt;10 ( International Invoice, Export/Declaration, File Format)          Required for request on Image services
        /// </summary>
        /// <value>3 (Document), 4(Exchange), 2 (Recipient), &gt;10 ( International Invoice, Export/Declaration, File Format)          Required for request on Image services</value>
        [DataMember(Name="NumOfCopies", EmitDefaultValue=false)]
        public string NumOfCopies { get; set; }
        /// <summary>
        /// Gets or Sets LanguageForUPSPremiumCare
        /// </summary>
        [DataMember(Name="LanguageForUPSPremiumCare", EmitDefaultValue=false)]
        public UPSPremiumCareFormLanguageForUPSPremiumCare LanguageForUPSPremiumCare { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // LanguageForUPSPremiumCare prints through its own ToString. The string fields print
            // as they are.
            var sb = new StringBuilder();
            sb.Append("class InternationalFormsUPSPremiumCareForm {\n");
            sb.Append("  ShipmentDate: ").Append(ShipmentDate).Append("\n");
            sb.Append("  PageSize: ").Append(PageSize).Append("\n");
            sb.Append("  PrintType: ").Append(PrintType).Append("\n");
            sb.Append("  NumOfCopies: ").Append(NumOfCopies).Append("\n");
            sb.Append("  LanguageForUPSPremiumCare: ").Append(LanguageForUPSPremiumCare).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Fields that were set to null after construction are omitted from the JSON.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null input or one of another type becomes null through the cast, so this returns
            // false for it.
            return this.Equals(input as InternationalFormsUPSPremiumCareForm);
        }

        /// <summary>
        /// Returns true if InternationalFormsUPSPremiumCareForm instances are equal
        /// </summary>
        /// <param name="input">Instance of InternationalFormsUPSPremiumCareForm to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(InternationalFormsUPSPremiumCareForm input)
        {
            // A null input is never equal to this instance.
            if (input == null)
                return false;

            // The strings compare by content. LanguageForUPSPremiumCare matches on the same
            // reference, and otherwise its Equals decides.
            return 
                (
                    this.ShipmentDate == input.ShipmentDate ||
                    (this.ShipmentDate != null &&
                    this.ShipmentDate.Equals(input.ShipmentDate))
                ) && 
                (
                    this.PageSize == input.PageSize ||
                    (this.PageSize != null &&
                    this.PageSize.Equals(input.PageSize))
                ) && 
                (
                    this.PrintType == input.PrintType ||
                    (this.PrintType != null &&
                    this.PrintType.Equals(input.PrintType))
                ) && 
                (
                    this.NumOfCopies == input.NumOfCopies ||
                    (this.NumOfCopies != null &&
                    this.NumOfCopies.Equals(input.NumOfCopies))
                ) && 
                (
                    this.LanguageForUPSPremiumCare == input.LanguageForUPSPremiumCare ||
                    (this.LanguageForUPSPremiumCare != null &&
                    this.LanguageForUPSPremiumCare.Equals(input.LanguageForUPSPremiumCare))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // With only ShipmentDate set and its hash equal to 3, the result is 41 * 59 + 3 =
            // 2422. Every non-null field adds another multiply by 59 plus its own hash, and the
            // arithmetic wraps on overflow.
            int hashCode = 41;
            if (this.ShipmentDate != null)
                hashCode = hashCode * 59 + this.ShipmentDate.GetHashCode();
            if (this.PageSize != null)
                hashCode = hashCode * 59 + this.PageSize.GetHashCode();
            if (this.PrintType != null)
                hashCode = hashCode * 59 + this.PrintType.GetHashCode();
            if (this.NumOfCopies != null)
                hashCode = hashCode * 59 + this.NumOfCopies.GetHashCode();
            if (this.LanguageForUPSPremiumCare != null)
                hashCode = hashCode * 59 + this.LanguageForUPSPremiumCare.GetHashCode();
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

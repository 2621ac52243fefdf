/*
 * Holds the international forms part of a shipment's service options as a plain data object. It is
 * built through one constructor, turned into text or indented JSON, compared by value and hashed.
 * The constructor is the only code here that enforces anything: it rejects a null FormType or
 * Product list and stores every other argument as given, null included. Every property has a
 * public setter, so that rule holds only at construction, and later assignments can put nulls
 * back. Equals, GetHashCode and ToString each walk the same members in the same declared order, so
 * adding a member means updating all three as well as the constructor.
 */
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

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{ 
    /// <summary>
    /// Describes a shipment containing International Forms
    /// </summary>
    [DataContract]
    public class ShipmentServiceOptionsInternationalForms : IEquatable<ShipmentServiceOptionsInternationalForms>, IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="ShipmentServiceOptionsInternationalForms" /> class.
        /// </summary>
        /// <param name="formType">formType.</param>
        /// <param name="userCreatedForm">userCreatedForm.</param>
        /// <param name="uPSPremiumCareForm">uPSPremiumCareForm.</param>
        /// <param name="cN22Form">cN22Form.</param>
        /// <param name="additionalDocumentIndicator">additionalDocumentIndicator.</param>
        /// <param name="formGroupIdName">formGroupIdName.</param>
        /// <param name="eEIFilingOption">eEIFilingOption.</param>
        /// <param name="contacts">contacts.</param>
        /// <param name="product">product.</param>
        /// <param name="invoiceNumber">invoiceNumber.</param>
        /// <param name="invoiceDate">invoiceDate.</param>
        /// <param name="purchaseOrderNumber">purchaseOrderNumber.</param>
        /// <param name="termsOfShipment">termsOfShipment.</param>
        /// <param name="reasonForExport">reasonForExport.</param>
        /// <param name="comments">comments.</param>
        /// <param name="declarationStatement">declarationStatement.</param>
        /// <param name="discount">discount.</param>
        /// <param name="freightCharges">freightCharges.</param>
        /// <param name="insuranceCharges">insuranceCharges.</param>
        /// <param name="otherCharges">otherCharges.</param>
        /// <param name="currencyCode">currencyCode.</param>
        /// <param name="blanketPeriod">blanketPeriod.</param>
        /// <param name="exportDate">exportDate.</param>
        /// <param name="exportingCarrier">exportingCarrier.</param>
        /// <param name="carrierID">carrierID.</param>
        /// <param name="inBondCode">inBondCode.</param>
        /// <param name="entryNumber">entryNumber.</param>
        /// <param name="pointOfOrigin">pointOfOrigin.</param>
        /// <param name="pointOfOriginType">pointOfOriginType.</param>
        /// <param name="modeOfTransport">modeOfTransport.</param>
        /// <param name="portOfExport">portOfExport.</param>
        /// <param name="portOfUnloading">portOfUnloading.</param>
        /// <param name="loadingPier">loadingPier.</param>
        /// <param name="partiesToTransaction">partiesToTransaction.</param>
        /// <param name="routedExportTransactionIndicator">routedExportTransactionIndicator.</param>
        /// <param name="containerizedIndicator">containerizedIndicator.</param>
        /// <param name="overridePaperlessIndicator">overridePaperlessIndicator.</param>
        /// <param name="shipperMemo">shipperMemo.</param>
        /// <param name="hazardousMaterialsIndicator">hazardousMaterialsIndicator.</param>
        public ShipmentServiceOptionsInternationalForms(List<string> formType = default(List<string>), InternationalFormsUserCreatedForm userCreatedForm = default(InternationalFormsUserCreatedForm), InternationalFormsUPSPremiumCareForm uPSPremiumCareForm = default(InternationalFormsUPSPremiumCareForm), InternationalFormsCN22Form cN22Form = default(InternationalFormsCN22Form), string additionalDocumentIndicator = default(string), string formGroupIdName = default(string), InternationalFormsEEIFilingOption eEIFilingOption = default(InternationalFormsEEIFilingOption), InternationalFormsContacts contacts = default(InternationalFormsContacts), List<InternationalFormsProduct> product = default(List<InternationalFormsProduct>), string invoiceNumber = default(string), string invoiceDate = default(string), string purchaseOrderNumber = default(string), string termsOfShipment = default(string), string reasonForExport = default(string), string comments = default(string), string declarationStatement = default(string), InternationalFormsDiscount discount = default(InternationalFormsDiscount), InternationalFormsFreightCharges freightCharges = default(InternationalFormsFreightCharges), InternationalFormsInsuranceCharges insuranceCharges = default(InternationalFormsInsuranceCharges), InternationalFormsOtherCharges otherCharges = default(InternationalFormsOtherCharges), string currencyCode = default(string), InternationalFormsBlanketPeriod blanketPeriod = default(InternationalFormsBlanketPeriod), string exportDate = default(string), string exportingCarrier = default(string), string carrierID = default(string), string inBondCode = default(string), string entryNumber = default(string), string pointOfOrigin = default(string), string pointOfOriginType = default(string), string modeOfTransport = default(string), string portOfExport = default(string), string portOfUnloading = default(string), string loadingPier = default(string), string partiesToTransaction = default(string), string routedExportTransactionIndicator = default(string), string containerizedIndicator = default(string), string overridePaperlessIndicator = default(string), string shipperMemo = default(string), string hazardousMaterialsIndicator = default(string))
        {
            // to ensure "formType" is required (not null)
            if (formType == null)
            {
                // The exception is thrown before anything is assigned, so a failed call leaves no
                // half-built instance behind. Because formType is checked first, a call with both
                // formType and product null reports formType, and the product check never runs.
                // Calling the constructor with no arguments also lands here: every parameter has a
                // default, but those defaults are null. InvalidDataException comes from System.IO,
                // which is why that namespace is imported.
                throw new InvalidDataException("formType is a required property for ShipmentServiceOptionsInternationalForms and cannot be null");
            }
            else
            {
                // Only null is rejected, so an empty list passes and is kept. The list is stored
                // by reference, not copied. Later changes the caller makes to the same
                // List<string> show up in this object, in its JSON and in its Equals results.
                this.FormType = formType;
            }
            // to ensure "product" is required (not null)
            if (product == null)
            {
                // This check is reached only when formType was non-null. It applies the same rule
                // to product: null throws, and an empty list is accepted.
                throw new InvalidDataException("product is a required property for ShipmentServiceOptionsInternationalForms and cannot be null");
            }
            else
            {
                // Like FormType, this list is stored by reference, so the instance and the caller
                // share one List<InternationalFormsProduct>. Adding or removing items through
                // either handle changes both.
                this.Product = product;
            }
            // From here on nothing is checked, and each optional argument goes straight into its
            // property. An omitted argument leaves the property null. Because of
            // EmitDefaultValue=false, that member is then left out of the serialized output
            // instead of being written as null.
            this.UserCreatedForm = userCreatedForm;
            this.UPSPremiumCareForm = uPSPremiumCareForm;
            // The three form objects are independent of each other. None is required, none
            // excludes another, and no check ties them to the codes held in FormType.
            this.CN22Form = cN22Form;
            // String members such as this one are stored exactly as passed, with no trimming or
            // normalizing. An empty string is not the default value for string, so it is kept and
            // serialized as an empty string rather than dropped.
            this.AdditionalDocumentIndicator = additionalDocumentIndicator;
            this.FormGroupIdName = formGroupIdName;
            // EEIFilingOption and Contacts are stored by reference, so the caller and this
            // instance share those objects. Changing either object after construction also changes
            // this instance's JSON, equality and hash code.
            this.EEIFilingOption = eEIFilingOption;
            this.Contacts = contacts;
            this.InvoiceNumber = invoiceNumber;
            // Dates, numbers and codes in this and the following string members are plain text.
            // Nothing parses InvoiceDate or ExportDate or checks their format, so whatever text
            // the caller passes is what gets compared, hashed and serialized.
            this.InvoiceDate = invoiceDate;
            this.PurchaseOrderNumber = purchaseOrderNumber;
            this.TermsOfShipment = termsOfShipment;
            this.ReasonForExport = reasonForExport;
            this.Comments = comments;
            this.DeclarationStatement = declarationStatement;
            // The discount and charge objects are held by reference. This class never looks inside
            // them; it only calls their own Equals, GetHashCode and ToString, so their content and
            // consistency are up to those types.
            this.Discount = discount;
            this.FreightCharges = freightCharges;
            this.InsuranceCharges = insuranceCharges;
            this.OtherCharges = otherCharges;
            // CurrencyCode is a free string with no enforced link to the charge objects above.
            // Nothing checks its length or case, and the value is emitted exactly as stored.
            this.CurrencyCode = currencyCode;
            this.BlanketPeriod = blanketPeriod;
            this.ExportDate = exportDate;
            this.ExportingCarrier = exportingCarrier;
            this.CarrierID = carrierID;
            this.InBondCode = inBondCode;
            this.EntryNumber = entryNumber;
            this.PointOfOrigin = pointOfOrigin;
            this.PointOfOriginType = pointOfOriginType;
            this.ModeOfTransport = modeOfTransport;
            this.PortOfExport = portOfExport;
            this.PortOfUnloading = portOfUnloading;
            this.LoadingPier = loadingPier;
            this.PartiesToTransaction = partiesToTransaction;
            this.RoutedExportTransactionIndicator = routedExportTransactionIndicator;
            this.ContainerizedIndicator = containerizedIndicator;
            this.OverridePaperlessIndicator = overridePaperlessIndicator;
            this.ShipperMemo = shipperMemo;
            // This assignment ends construction. No cross-field check is made, so any mix of
            // members is accepted as long as the two lists are non-null.
            this.HazardousMaterialsIndicator = hazardousMaterialsIndicator;
        }
        
        /// <summary>
        /// Gets or Sets FormType
        /// </summary>
        [DataMember(Name="FormType", EmitDefaultValue=false)]
        public List<string> FormType { get; set; }

        /// <summary>
        /// Gets or Sets UserCreatedForm
        /// </summary>
        [DataMember(Name="UserCreatedForm", EmitDefaultValue=false)]
        public InternationalFormsUserCreatedForm UserCreatedForm { get; set; }

        /// <summary>
        /// Gets or Sets UPSPremiumCareForm
        /// </summary>
        [DataMember(Name="UPSPremiumCareForm", EmitDefaultValue=false)]
        public InternationalFormsUPSPremiumCareForm UPSPremiumCareForm { get; set; }

        /// <summary>
        /// Gets or Sets CN22Form
        /// </summary>
        [DataMember(Name="CN22Form", EmitDefaultValue=false)]
        public InternationalFormsCN22Form CN22Form { get; set; }

        /// <summary>
        /// Gets or Sets AdditionalDocumentIndicator
        /// </summary>
        [DataMember(Name="AdditionalDocumentIndicator", EmitDefaultValue=false)]
        public string AdditionalDocumentIndicator { get; set; }

        /// <summary>
        /// Gets or Sets FormGroupIdName
        /// </summary>
        [DataMember(Name="FormGroupIdName", EmitDefaultValue=false)]
        public string FormGroupIdName { get; set; }

        /// <summary>
        /// Gets or Sets EEIFilingOption
        /// </summary>
        [DataMember(Name="EEIFilingOption", EmitDefaultValue=false)]
        public InternationalFormsEEIFilingOption EEIFilingOption { get; set; }

        /// <summary>
        /// Gets or Sets Contacts
        /// </summary>
        [DataMember(Name="Contacts", EmitDefaultValue=false)]
        public InternationalFormsContacts Contacts { get; set; }

        /// <summary>
        /// Gets or Sets Product
        /// </summary>
        [DataMember(Name="Product", EmitDefaultValue=false)]
        public List<InternationalFormsProduct> Product { get; set; }

        /// <summary>
        /// Gets or Sets InvoiceNumber
        /// </summary>
        [DataMember(Name="InvoiceNumber", EmitDefaultValue=false)]
        public string InvoiceNumber { get; set; }

        /// <summary>
        /// Gets or Sets InvoiceDate
        /// </summary>
        [DataMember(Name="InvoiceDate", EmitDefaultValue=false)]
        public string InvoiceDate { get; set; }

        /// <summary>
        /// Gets or Sets PurchaseOrderNumber
        /// </summary>
        [DataMember(Name="PurchaseOrderNumber", EmitDefaultValue=false)]
        public string PurchaseOrderNumber { get; set; }

        /// <summary>
        /// Gets or Sets TermsOfShipment
        /// </summary>
        [DataMember(Name="TermsOfShipment", EmitDefaultValue=false)]
        public string TermsOfShipment { get; set; }

        /// <summary>
        /// Gets or Sets ReasonForExport
        /// </summary>
        [DataMember(Name="ReasonForExport", EmitDefaultValue=false)]
        public string ReasonForExport { get; set; }

        /// <summary>
        /// Gets or Sets Comments
        /// </summary>
        [DataMember(Name="Comments", EmitDefaultValue=false)]
        public string Comments { get; set; }

        /// <summary>
        /// Gets or Sets DeclarationStatement
        /// </summary>
        [DataMember(Name="DeclarationStatement", EmitDefaultValue=false)]
        public string DeclarationStatement { get; set; }

        /// <summary>
        /// Gets or Sets Discount
        /// </summary>
        [DataMember(Name="Discount", EmitDefaultValue=false)]
        public InternationalFormsDiscount Discount { get; set; }

        /// <summary>
        /// Gets or Sets FreightCharges
        /// </summary>
        [DataMember(Name="FreightCharges", EmitDefaultValue=false)]
        public InternationalFormsFreightCharges FreightCharges { get; set; }

        /// <summary>
        /// Gets or Sets InsuranceCharges
        /// </summary>
        [DataMember(Name="InsuranceCharges", EmitDefaultValue=false)]
        public InternationalFormsInsuranceCharges InsuranceCharges { get; set; }

        /// <summary>
        /// Gets or Sets OtherCharges
        /// </summary>
        [DataMember(Name="OtherCharges", EmitDefaultValue=false)]
        public InternationalFormsOtherCharges OtherCharges { get; set; }

        /// <summary>
        /// Gets or Sets CurrencyCode
        /// </summary>
        [DataMember(Name="CurrencyCode", EmitDefaultValue=false)]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Gets or Sets BlanketPeriod
        /// </summary>
        [DataMember(Name="BlanketPeriod", EmitDefaultValue=false)]
        public InternationalFormsBlanketPeriod BlanketPeriod { get; set; }

        /// <summary>
        /// Gets or Sets ExportDate
        /// </summary>
        [DataMember(Name="ExportDate", EmitDefaultValue=false)]
        public string ExportDate { get; set; }

        /// <summary>
        /// Gets or Sets ExportingCarrier
        /// </summary>
        [DataMember(Name="ExportingCarrier", EmitDefaultValue=false)]
        public string ExportingCarrier { get; set; }

        /// <summary>
        /// Gets or Sets CarrierID
        /// </summary>
        [DataMember(Name="CarrierID", EmitDefaultValue=false)]
        public string CarrierID { get; set; }

        /// <summary>
        /// Gets or Sets InBondCode
        /// </summary>
        [DataMember(Name="InBondCode", EmitDefaultValue=false)]
        public string InBondCode { get; set; }

        /// <summary>
        /// Gets or Sets EntryNumber
        /// </summary>
        [DataMember(Name="EntryNumber", EmitDefaultValue=false)]
        public string EntryNumber { get; set; }

        /// <summary>
        /// Gets or Sets PointOfOrigin
        /// </summary>
        [DataMember(Name="PointOfOrigin", EmitDefaultValue=false)]
        public string PointOfOrigin { get; set; }

        /// <summary>
        /// Gets or Sets PointOfOriginType
        /// </summary>
        [DataMember(Name="PointOfOriginType", EmitDefaultValue=false)]
        public string PointOfOriginType { get; set; }

        /// <summary>
        /// Gets or Sets ModeOfTransport
        /// </summary>
        [DataMember(Name="ModeOfTransport", EmitDefaultValue=false)]
        public string ModeOfTransport { get; set; }

        /// <summary>
        /// Gets or Sets PortOfExport
        /// </summary>
        [DataMember(Name="PortOfExport", EmitDefaultValue=false)]
        public string PortOfExport { get; set; }

        /// <summary>
        /// Gets or Sets PortOfUnloading
        /// </summary>
        [DataMember(Name="PortOfUnloading", EmitDefaultValue=false)]
        public string PortOfUnloading { get; set; }

        /// <summary>
        /// Gets or Sets LoadingPier
        /// </summary>
        [DataMember(Name="LoadingPier", EmitDefaultValue=false)]
        public string LoadingPier { get; set; }

        /// <summary>
        /// Gets or Sets PartiesToTransaction
        /// </summary>
        [DataMember(Name="PartiesToTransaction", EmitDefaultValue=false)]
        public string PartiesToTransaction { get; set; }

        /// <summary>
        /// Gets or Sets RoutedExportTransactionIndicator
        /// </summary>
        [DataMember(Name="RoutedExportTransactionIndicator", EmitDefaultValue=false)]
        public string RoutedExportTransactionIndicator { get; set; }

        /// <summary>
        /// Gets or Sets ContainerizedIndicator
        /// </summary>
        [DataMember(Name="ContainerizedIndicator", EmitDefaultValue=false)]
        public string ContainerizedIndicator { get; set; }

        /// <summary>
        /// Gets or Sets OverridePaperlessIndicator
        /// </summary>
        [DataMember(Name="OverridePaperlessIndicator", EmitDefaultValue=false)]
        public string OverridePaperlessIndicator { get; set; }

        /// <summary>
        /// Gets or Sets ShipperMemo
        /// </summary>
        [DataMember(Name="ShipperMemo", EmitDefaultValue=false)]
        public string ShipperMemo { get; set; }

        /// <summary>
        /// Gets or Sets HazardousMaterialsIndicator
        /// </summary>
        [DataMember(Name="HazardousMaterialsIndicator", EmitDefaultValue=false)]
        public string HazardousMaterialsIndicator { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line dump with one "  Name: value" line per member, in declaration
            // order. Lines are separated by "\n" rather than Environment.NewLine, so the output is
            // the same on every platform.
            var sb = new StringBuilder();
            // The header uses a fixed literal, so the dump of a subclass instance still starts
            // with this class's name.
            sb.Append("class ShipmentServiceOptionsInternationalForms {\n");
            // StringBuilder.Append(object) writes nothing for null, so an unset member appears as
            // "  Name: " with an empty value. A list member prints only its type name from
            // List<T>.ToString, not its items. For example, this line produces "  FormType:
            // System.Collections.Generic.List`1[System.String]".
            sb.Append("  FormType: ").Append(FormType).Append("\n");
            // Nested objects are appended through their own ToString, so the text on these lines
            // depends entirely on those types.
            sb.Append("  UserCreatedForm: ").Append(UserCreatedForm).Append("\n");
            sb.Append("  UPSPremiumCareForm: ").Append(UPSPremiumCareForm).Append("\n");
            sb.Append("  CN22Form: ").Append(CN22Form).Append("\n");
            sb.Append("  AdditionalDocumentIndicator: ").Append(AdditionalDocumentIndicator).Append("\n");
            sb.Append("  FormGroupIdName: ").Append(FormGroupIdName).Append("\n");
            sb.Append("  EEIFilingOption: ").Append(EEIFilingOption).Append("\n");
            sb.Append("  Contacts: ").Append(Contacts).Append("\n");
            // As with FormType, Product prints as the list type name, and the individual products
            // never appear in this text. ToJson is the method that writes the items out.
            sb.Append("  Product: ").Append(Product).Append("\n");
            sb.Append("  InvoiceNumber: ").Append(InvoiceNumber).Append("\n");
            sb.Append("  InvoiceDate: ").Append(InvoiceDate).Append("\n");
            sb.Append("  PurchaseOrderNumber: ").Append(PurchaseOrderNumber).Append("\n");
            sb.Append("  TermsOfShipment: ").Append(TermsOfShipment).Append("\n");
            sb.Append("  ReasonForExport: ").Append(ReasonForExport).Append("\n");
            sb.Append("  Comments: ").Append(Comments).Append("\n");
            sb.Append("  DeclarationStatement: ").Append(DeclarationStatement).Append("\n");
            sb.Append("  Discount: ").Append(Discount).Append("\n");
            sb.Append("  FreightCharges: ").Append(FreightCharges).Append("\n");
            sb.Append("  InsuranceCharges: ").Append(InsuranceCharges).Append("\n");
            sb.Append("  OtherCharges: ").Append(OtherCharges).Append("\n");
            sb.Append("  CurrencyCode: ").Append(CurrencyCode).Append("\n");
            sb.Append("  BlanketPeriod: ").Append(BlanketPeriod).Append("\n");
            sb.Append("  ExportDate: ").Append(ExportDate).Append("\n");
            sb.Append("  ExportingCarrier: ").Append(ExportingCarrier).Append("\n");
            sb.Append("  CarrierID: ").Append(CarrierID).Append("\n");
            sb.Append("  InBondCode: ").Append(InBondCode).Append("\n");
            sb.Append("  EntryNumber: ").Append(EntryNumber).Append("\n");
            sb.Append("  PointOfOrigin: ").Append(PointOfOrigin).Append("\n");
            sb.Append("  PointOfOriginType: ").Append(PointOfOriginType).Append("\n");
            sb.Append("  ModeOfTransport: ").Append(ModeOfTransport).Append("\n");
            sb.Append("  PortOfExport: ").Append(PortOfExport).Append("\n");
            sb.Append("  PortOfUnloading: ").Append(PortOfUnloading).Append("\n");
            sb.Append("  LoadingPier: ").Append(LoadingPier).Append("\n");
            sb.Append("  PartiesToTransaction: ").Append(PartiesToTransaction).Append("\n");
            sb.Append("  RoutedExportTransactionIndicator: ").Append(RoutedExportTransactionIndicator).Append("\n");
            sb.Append("  ContainerizedIndicator: ").Append(ContainerizedIndicator).Append("\n");
            sb.Append("  OverridePaperlessIndicator: ").Append(OverridePaperlessIndicator).Append("\n");
            sb.Append("  ShipperMemo: ").Append(ShipperMemo).Append("\n");
            sb.Append("  HazardousMaterialsIndicator: ").Append(HazardousMaterialsIndicator).Append("\n");
            // The closing line also ends in "\n", so the returned string always ends with a
            // newline.
            sb.Append("}\n");
            // A new string is built on every call and nothing is cached, so the text always
            // reflects the current property values.
            return sb.ToString();
        }

        /// <summary>
        /// Serializes through Json.NET with indentation. Json.NET reads the DataContract and
        /// DataMember attributes, so each member is written under its DataMember name and null
        /// members are skipped. The method is virtual, so a derived type can replace the output.
        /// </summary>
        public virtual string ToJson() {
            // No settings object is passed, so any JsonConvert.DefaultSettings configured in the
            // process also apply here, for example to naming or converters.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast yields null for a null argument or for any object that is neither this
            // type nor a subclass. The typed overload then returns false, so comparing against a
            // string or another model type returns false instead of throwing.
            return this.Equals(input as ShipmentServiceOptionsInternationalForms);
        }

        /// <summary>
        /// Returns true if ShipmentServiceOptionsInternationalForms instances are equal
        /// </summary>
        /// <param name="input">Instance of ShipmentServiceOptionsInternationalForms to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ShipmentServiceOptionsInternationalForms input)
        {
            // A null argument is never equal, even when every member of this instance is null.
            // This check also guards every input member access in the expression below.
            if (input == null)
                return false;

            // Members are compared in turn, and the && chain stops at the first pair that differs.
            // A pair matches when both sides hold the same reference, both null included, or when
            // this side is non-null and its Equals accepts the other side; a null on one side only
            // fails. Strings compare ordinally, so "usd" and "USD" differ. The two lists use
            // SequenceEqual instead: same length and the same items in the same order. So
            // ["01","02"] and ["02","01"] differ, and a null list never equals an empty one.
            return 
                (
                    this.FormType == input.FormType ||
                    this.FormType != null &&
                    input.FormType != null &&
                    this.FormType.SequenceEqual(input.FormType)
                ) && 
                (
                    this.UserCreatedForm == input.UserCreatedForm ||
                    (this.UserCreatedForm != null &&
                    this.UserCreatedForm.Equals(input.UserCreatedForm))
                ) && 
                (
                    this.UPSPremiumCareForm == input.UPSPremiumCareForm ||
                    (this.UPSPremiumCareForm != null &&
                    this.UPSPremiumCareForm.Equals(input.UPSPremiumCareForm))
                ) && 
                (
                    this.CN22Form == input.CN22Form ||
                    (this.CN22Form != null &&
                    this.CN22Form.Equals(input.CN22Form))
                ) && 
                (
                    this.AdditionalDocumentIndicator == input.AdditionalDocumentIndicator ||
                    (this.AdditionalDocumentIndicator != null &&
                    this.AdditionalDocumentIndicator.Equals(input.AdditionalDocumentIndicator))
                ) && 
                (
                    this.FormGroupIdName == input.FormGroupIdName ||
                    (this.FormGroupIdName != null &&
                    this.FormGroupIdName.Equals(input.FormGroupIdName))
                ) && 
                (
                    this.EEIFilingOption == input.EEIFilingOption ||
                    (this.EEIFilingOption != null &&
                    this.EEIFilingOption.Equals(input.EEIFilingOption))
                ) && 
                (
                    this.Contacts == input.Contacts ||
                    (this.Contacts != null &&
                    this.Contacts.Equals(input.Contacts))
                ) && 
                (
                    this.Product == input.Product ||
                    this.Product != null &&
                    input.Product != null &&
                    this.Product.SequenceEqual(input.Product)
                ) && 
                (
                    this.InvoiceNumber == input.InvoiceNumber ||
                    (this.InvoiceNumber != null &&
                    this.InvoiceNumber.Equals(input.InvoiceNumber))
                ) && 
                (
                    this.InvoiceDate == input.InvoiceDate ||
                    (this.InvoiceDate != null &&
                    this.InvoiceDate.Equals(input.InvoiceDate))
                ) && 
                (
                    this.PurchaseOrderNumber == input.PurchaseOrderNumber ||
                    (this.PurchaseOrderNumber != null &&
                    this.PurchaseOrderNumber.Equals(input.PurchaseOrderNumber))
                ) && 
                (
                    this.TermsOfShipment == input.TermsOfShipment ||
                    (this.TermsOfShipment != null &&
                    this.TermsOfShipment.Equals(input.TermsOfShipment))
                ) && 
                (
                    this.ReasonForExport == input.ReasonForExport ||
                    (this.ReasonForExport != null &&
                    this.ReasonForExport.Equals(input.ReasonForExport))
                ) && 
                (
                    this.Comments == input.Comments ||
                    (this.Comments != null &&
                    this.Comments.Equals(input.Comments))
                ) && 
                (
                    this.DeclarationStatement == input.DeclarationStatement ||
                    (this.DeclarationStatement != null &&
                    this.DeclarationStatement.Equals(input.DeclarationStatement))
                ) && 
                (
                    this.Discount == input.Discount ||
                    (this.Discount != null &&
                    this.Discount.Equals(input.Discount))
                ) && 
                (
                    this.FreightCharges == input.FreightCharges ||
                    (this.FreightCharges != null &&
                    this.FreightCharges.Equals(input.FreightCharges))
                ) && 
                (
                    this.InsuranceCharges == input.InsuranceCharges ||
                    (this.InsuranceCharges != null &&
                    this.InsuranceCharges.Equals(input.InsuranceCharges))
                ) && 
                (
                    this.OtherCharges == input.OtherCharges ||
                    (this.OtherCharges != null &&
                    this.OtherCharges.Equals(input.OtherCharges))
                ) && 
                (
                    this.CurrencyCode == input.CurrencyCode ||
                    (this.CurrencyCode != null &&
                    this.CurrencyCode.Equals(input.CurrencyCode))
                ) && 
                (
                    this.BlanketPeriod == input.BlanketPeriod ||
                    (this.BlanketPeriod != null &&
                    this.BlanketPeriod.Equals(input.BlanketPeriod))
                ) && 
                (
                    this.ExportDate == input.ExportDate ||
                    (this.ExportDate != null &&
                    this.ExportDate.Equals(input.ExportDate))
                ) && 
                (
                    this.ExportingCarrier == input.ExportingCarrier ||
                    (this.ExportingCarrier != null &&
                    this.ExportingCarrier.Equals(input.ExportingCarrier))
                ) && 
                (
                    this.CarrierID == input.CarrierID ||
                    (this.CarrierID != null &&
                    this.CarrierID.Equals(input.CarrierID))
                ) && 
                (
                    this.InBondCode == input.InBondCode ||
                    (this.InBondCode != null &&
                    this.InBondCode.Equals(input.InBondCode))
                ) && 
                (
                    this.EntryNumber == input.EntryNumber ||
                    (this.EntryNumber != null &&
                    this.EntryNumber.Equals(input.EntryNumber))
                ) && 
                (
                    this.PointOfOrigin == input.PointOfOrigin ||
                    (this.PointOfOrigin != null &&
                    this.PointOfOrigin.Equals(input.PointOfOrigin))
                ) && 
                (
                    this.PointOfOriginType == input.PointOfOriginType ||
                    (this.PointOfOriginType != null &&
                    this.PointOfOriginType.Equals(input.PointOfOriginType))
                ) && 
                (
                    this.ModeOfTransport == input.ModeOfTransport ||
                    (this.ModeOfTransport != null &&
                    this.ModeOfTransport.Equals(input.ModeOfTransport))
                ) && 
                (
                    this.PortOfExport == input.PortOfExport ||
                    (this.PortOfExport != null &&
                    this.PortOfExport.Equals(input.PortOfExport))
                ) && 
                (
                    this.PortOfUnloading == input.PortOfUnloading ||
                    (this.PortOfUnloading != null &&
                    this.PortOfUnloading.Equals(input.PortOfUnloading))
                ) && 
                (
                    this.LoadingPier == input.LoadingPier ||
                    (this.LoadingPier != null &&
                    this.LoadingPier.Equals(input.LoadingPier))
                ) && 
                (
                    this.PartiesToTransaction == input.PartiesToTransaction ||
                    (this.PartiesToTransaction != null &&
                    this.PartiesToTransaction.Equals(input.PartiesToTransaction))
                ) && 
                (
                    this.RoutedExportTransactionIndicator == input.RoutedExportTransactionIndicator ||
                    (this.RoutedExportTransactionIndicator != null &&
                    this.RoutedExportTransactionIndicator.Equals(input.RoutedExportTransactionIndicator))
                ) && 
                (
                    this.ContainerizedIndicator == input.ContainerizedIndicator ||
                    (this.ContainerizedIndicator != null &&
                    this.ContainerizedIndicator.Equals(input.ContainerizedIndicator))
                ) && 
                (
                    this.OverridePaperlessIndicator == input.OverridePaperlessIndicator ||
                    (this.OverridePaperlessIndicator != null &&
                    this.OverridePaperlessIndicator.Equals(input.OverridePaperlessIndicator))
                ) && 
                (
                    this.ShipperMemo == input.ShipperMemo ||
                    (this.ShipperMemo != null &&
                    this.ShipperMemo.Equals(input.ShipperMemo))
                ) && 
                (
                    this.HazardousMaterialsIndicator == input.HazardousMaterialsIndicator ||
                    (this.HazardousMaterialsIndicator != null &&
                    this.HazardousMaterialsIndicator.Equals(input.HazardousMaterialsIndicator))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // unchecked makes the repeated multiply-and-add wrap around on overflow instead of
            // throwing, even if the project turns on overflow checking. A wrapped value is still a
            // valid hash code.
            unchecked // Overflow is fine, just wrap
            {
                // The hash starts at 41. For each non-null member, in declaration order, it
                // becomes hash * 59 + that member's hash. Null members are skipped entirely,
                // multiply included, so the hash does not record which member holds a value. Two
                // instances that differ only in whether "A" sits in InvoiceNumber or in Comments
                // therefore hash the same. If that member were the first non-null one, both would
                // give 41 * 59 = 2419 plus the hash of "A".
                int hashCode = 41;
                // The running value is multiplied before each addition, so order matters. Swapping
                // the values of two non-null members generally changes the result even though the
                // same values are present.
                if (this.FormType != null)
                    hashCode = hashCode * 59 + this.FormType.GetHashCode();
                if (this.UserCreatedForm != null)
                    hashCode = hashCode * 59 + this.UserCreatedForm.GetHashCode();
                if (this.UPSPremiumCareForm != null)
                    hashCode = hashCode * 59 + this.UPSPremiumCareForm.GetHashCode();
                if (this.CN22Form != null)
                    hashCode = hashCode * 59 + this.CN22Form.GetHashCode();
                if (this.AdditionalDocumentIndicator != null)
                    hashCode = hashCode * 59 + this.AdditionalDocumentIndicator.GetHashCode();
                if (this.FormGroupIdName != null)
                    hashCode = hashCode * 59 + this.FormGroupIdName.GetHashCode();
                if (this.EEIFilingOption != null)
                    hashCode = hashCode * 59 + this.EEIFilingOption.GetHashCode();
                if (this.Contacts != null)
                    hashCode = hashCode * 59 + this.Contacts.GetHashCode();
                if (this.Product != null)
                    hashCode = hashCode * 59 + this.Product.GetHashCode();
                // On .NET Core and later, string hash codes are randomized per process. The result
                // should not be stored or compared across runs.
                if (this.InvoiceNumber != null)
                    hashCode = hashCode * 59 + this.InvoiceNumber.GetHashCode();
                if (this.InvoiceDate != null)
                    hashCode = hashCode * 59 + this.InvoiceDate.GetHashCode();
                if (this.PurchaseOrderNumber != null)
                    hashCode = hashCode * 59 + this.PurchaseOrderNumber.GetHashCode();
                if (this.TermsOfShipment != null)
                    hashCode = hashCode * 59 + this.TermsOfShipment.GetHashCode();
                if (this.ReasonForExport != null)
                    hashCode = hashCode * 59 + this.ReasonForExport.GetHashCode();
                if (this.Comments != null)
                    hashCode = hashCode * 59 + this.Comments.GetHashCode();
                if (this.DeclarationStatement != null)
                    hashCode = hashCode * 59 + this.DeclarationStatement.GetHashCode();
                // Nested objects add their own GetHashCode, so their share of the result depends
                // on those types and on their current state.
                if (this.Discount != null)
                    hashCode = hashCode * 59 + this.Discount.GetHashCode();
                if (this.FreightCharges != null)
                    hashCode = hashCode * 59 + this.FreightCharges.GetHashCode();
                if (this.InsuranceCharges != null)
                    hashCode = hashCode * 59 + this.InsuranceCharges.GetHashCode();
                if (this.OtherCharges != null)
                    hashCode = hashCode * 59 + this.OtherCharges.GetHashCode();
                if (this.CurrencyCode != null)
                    hashCode = hashCode * 59 + this.CurrencyCode.GetHashCode();
                if (this.BlanketPeriod != null)
                    hashCode = hashCode * 59 + this.BlanketPeriod.GetHashCode();
                if (this.ExportDate != null)
                    hashCode = hashCode * 59 + this.ExportDate.GetHashCode();
                if (this.ExportingCarrier != null)
                    hashCode = hashCode * 59 + this.ExportingCarrier.GetHashCode();
                if (this.CarrierID != null)
                    hashCode = hashCode * 59 + this.CarrierID.GetHashCode();
                if (this.InBondCode != null)
                    hashCode = hashCode * 59 + this.InBondCode.GetHashCode();
                if (this.EntryNumber != null)
                    hashCode = hashCode * 59 + this.EntryNumber.GetHashCode();
                if (this.PointOfOrigin != null)
                    hashCode = hashCode * 59 + this.PointOfOrigin.GetHashCode();
                if (this.PointOfOriginType != null)
                    hashCode = hashCode * 59 + this.PointOfOriginType.GetHashCode();
                if (this.ModeOfTransport != null)
                    hashCode = hashCode * 59 + this.ModeOfTransport.GetHashCode();
                if (this.PortOfExport != null)
                    hashCode = hashCode * 59 + this.PortOfExport.GetHashCode();
                if (this.PortOfUnloading != null)
                    hashCode = hashCode * 59 + this.PortOfUnloading.GetHashCode();
                if (this.LoadingPier != null)
                    hashCode = hashCode * 59 + this.LoadingPier.GetHashCode();
                if (this.PartiesToTransaction != null)
                    hashCode = hashCode * 59 + this.PartiesToTransaction.GetHashCode();
                if (this.RoutedExportTransactionIndicator != null)
                    hashCode = hashCode * 59 + this.RoutedExportTransactionIndicator.GetHashCode();
                if (this.ContainerizedIndicator != null)
                    hashCode = hashCode * 59 + this.ContainerizedIndicator.GetHashCode();
                if (this.OverridePaperlessIndicator != null)
                    hashCode = hashCode * 59 + this.OverridePaperlessIndicator.GetHashCode();
                if (this.ShipperMemo != null)
                    hashCode = hashCode * 59 + this.ShipperMemo.GetHashCode();
                if (this.HazardousMaterialsIndicator != null)
                    hashCode = hashCode * 59 + this.HazardousMaterialsIndicator.GetHashCode();
                // The value is recomputed from the current property values on every call. Changing
                // a member after the object has been put in a HashSet or used as a Dictionary key
                // changes its hash, and the collection can then no longer find it.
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
            // yield break produces an empty sequence, so validation through IValidatableObject
            // never reports an error for this object, whatever its members hold. No property
            // carries a validation attribute either. The constructor's null checks are therefore
            // the only checks in this class. Because the method is an explicit interface
            // implementation, it can be called only through an IValidatableObject reference.
            yield break;
        }
    }

}

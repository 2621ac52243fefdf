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
using FileParameter = DorvaTor.External.UpsRest.SHIPPMENT.Client.FileParameter;
using OpenAPIDateConverter = DorvaTor.External.UpsRest.SHIPPMENT.Client.OpenAPIDateConverter;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// ShipmentRequestShipment
    /// </summary>
    [DataContract]
    public class ShipmentRequestShipment : IEquatable<ShipmentRequestShipment>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShipmentRequestShipment" /> class.
        /// </summary>
        /// <param name="description">To identify shipment description..</param>
        /// <param name="returnService">returnService.</param>
        /// <param name="documentsOnlyIndicator">To identify shipment isical document..</param>
        /// <param name="shipper">shipper (required).</param>
        /// <param name="shipTo">shipTo (required).</param>
        /// <param name="alternateDeliveryAddress">alternateDeliveryAddress.</param>
        /// <param name="shipFrom">shipFrom.</param>
        /// <param name="paymentInformation">paymentInformation.</param>
        /// <param name="fRSPaymentInformation">fRSPaymentInformation.</param>
        /// <param name="freightShipmentInformation">freightShipmentInformation.</param>
        /// <param name="goodsNotInFreeCirculationIndicator">To identify goods are not in free circulation..</param>
        /// <param name="promotionalDiscountInformation">promotionalDiscountInformation.</param>
        /// <param name="dGSignatoryInfo">dGSignatoryInfo.</param>
        /// <param name="shipmentRatingOptions">shipmentRatingOptions.</param>
        /// <param name="movementReferenceNumber">Movement reference number is an EU country proof of customes..</param>
        /// <param name="referenceNumber">referenceNumber.</param>
        /// <param name="service">service (required).</param>
        /// <param name="invoiceLineTotal">invoiceLineTotal.</param>
        /// <param name="numOfPiecesInShipment">Number of packages..</param>
        /// <param name="uSPSEndorsement">Request service option for endorsements..</param>
        /// <param name="mILabelCN22Indicator">Prints a Customs Declaration Form CN 22 that is printed on a letter size sheets of paper for letters and on letter size label sheets for packages..</param>
        /// <param name="subClassification">Marketing information represent how the package is being shiped..</param>
        /// <param name="costCenter">Client provided value. Code is used for general sortation description..</param>
        /// <param name="costCenterBarcodeIndicator">Cost Center should be encoded in barcode..</param>
        /// <param name="packageID">Client provided value. Code is used for general sortation description..</param>
        /// <param name="packageIDBarcodeIndicator">Package ID should be encoded in barcode..</param>
        /// <param name="irregularIndicator">Client can ship the shipment via letter..</param>
        /// <param name="shipmentIndicationType">ShipmentIndicationType.</param>
        /// <param name="mIDualReturnShipmentKey">Key for dual return shipment..</param>
        /// <param name="mIDualReturnShipmentIndicator">To indicate the dual return shipemnt..</param>
        /// <param name="ratingMethodRequestedIndicator">To indicate rating method is requested..</param>
        /// <param name="taxInformationIndicator">To inidcate taxInformation is requested..</param>
        /// <param name="shipmentServiceOptions">shipmentServiceOptions.</param>
        /// <param name="locale">To indicate locale..</param>
        /// <param name="shipmentValueThresholdCode">Value identifier is to control the shipping value..</param>
        /// <param name="masterCartonID">The same value with outer package id..</param>
        /// <param name="masterCartonIndicator">To indicates the Master Carton..</param>
        /// <param name="barCodeImageIndicator">To indicate the barcode image requested..</param>
        /// <param name="barCodeAndLabelIndicator">To indicate barcode and label requested..</param>
        /// <param name="shipmentDate">CST/Shipment DateAndTime..</param>
        /// <param name="package">package (required).</param>
        public ShipmentRequestShipment(string description = default(string), ShipmentReturnService returnService = default(ShipmentReturnService), string documentsOnlyIndicator = default(string), ShipmentShipper shipper = default(ShipmentShipper), ShipmentShipTo shipTo = default(ShipmentShipTo), ShipmentAlternateDeliveryAddress alternateDeliveryAddress = default(ShipmentAlternateDeliveryAddress), ShipmentShipFrom shipFrom = default(ShipmentShipFrom), ShipmentPaymentInformation paymentInformation = default(ShipmentPaymentInformation), ShipmentFRSPaymentInformation fRSPaymentInformation = default(ShipmentFRSPaymentInformation), ShipmentFreightShipmentInformation freightShipmentInformation = default(ShipmentFreightShipmentInformation), string goodsNotInFreeCirculationIndicator = default(string), ShipmentPromotionalDiscountInformation promotionalDiscountInformation = default(ShipmentPromotionalDiscountInformation), ShipmentDGSignatoryInfo dGSignatoryInfo = default(ShipmentDGSignatoryInfo), ShipmentShipmentRatingOptions shipmentRatingOptions = default(ShipmentShipmentRatingOptions), string movementReferenceNumber = default(string), List<ShipmentReferenceNumber> referenceNumber = default(List<ShipmentReferenceNumber>), ShipmentService service = default(ShipmentService), ShipmentInvoiceLineTotal invoiceLineTotal = default(ShipmentInvoiceLineTotal), string numOfPiecesInShipment = default(string), string uSPSEndorsement = default(string), string mILabelCN22Indicator = default(string), string subClassification = default(string), string costCenter = default(string), string costCenterBarcodeIndicator = default(string), string packageID = default(string), string packageIDBarcodeIndicator = default(string), string irregularIndicator = default(string), List<ShipmentShipmentIndicationType> shipmentIndicationType = default(List<ShipmentShipmentIndicationType>), string mIDualReturnShipmentKey = default(string), string mIDualReturnShipmentIndicator = default(string), string ratingMethodRequestedIndicator = default(string), string taxInformationIndicator = default(string), ShipmentShipmentServiceOptions shipmentServiceOptions = default(ShipmentShipmentServiceOptions), string locale = default(string), string shipmentValueThresholdCode = default(string), string masterCartonID = default(string), string masterCartonIndicator = default(string), string barCodeImageIndicator = default(string), string barCodeAndLabelIndicator = default(string), string shipmentDate = default(string), List<ShipmentPackage> package = default(List<ShipmentPackage>))
        {
            // to ensure "shipper" is required (not null)
            if (shipper == null)
            {
                // The four required members are checked in the order shipper, shipTo, service,
                // package, so when several are missing only the first null is reported. The
                // exception is System.IO.InvalidDataException, not ArgumentNullException, so
                // callers catching argument errors will not catch it.
                throw new InvalidDataException("shipper is a required property for ShipmentRequestShipment and cannot be null");
            }
            else
            {
                // Required members are checked only here. The setters are public and accept null
                // later, and nothing else in this class re-checks them.
                this.Shipper = shipper;
            }
            // to ensure "shipTo" is required (not null)
            if (shipTo == null)
            {
                throw new InvalidDataException("shipTo is a required property for ShipmentRequestShipment and cannot be null");
            }
            else
            {
                this.ShipTo = shipTo;
            }
            // to ensure "service" is required (not null)
            if (service == null)
            {
                throw new InvalidDataException("service is a required property for ShipmentRequestShipment and cannot be null");
            }
            else
            {
                this.Service = service;
            }
            // to ensure "package" is required (not null)
            if (package == null)
            {
                // Only null is rejected. An empty package list passes this check and is stored as
                // is.
                throw new InvalidDataException("package is a required property for ShipmentRequestShipment and cannot be null");
            }
            else
            {
                // The caller's list is stored by reference, not copied. Adding or removing
                // packages through the caller's reference changes this instance, including its
                // Equals result.
                this.Package = package;
            }
            // Optional members are assigned without checks, and a missing argument stays null.
            // Because every DataMember has EmitDefaultValue=false, null members are left out of
            // the serialized output rather than written as null.
            this.Description = description;
            this.ReturnService = returnService;
            this.DocumentsOnlyIndicator = documentsOnlyIndicator;
            this.AlternateDeliveryAddress = alternateDeliveryAddress;
            this.ShipFrom = shipFrom;
            this.PaymentInformation = paymentInformation;
            this.FRSPaymentInformation = fRSPaymentInformation;
            this.FreightShipmentInformation = freightShipmentInformation;
            this.GoodsNotInFreeCirculationIndicator = goodsNotInFreeCirculationIndicator;
            this.PromotionalDiscountInformation = promotionalDiscountInformation;
            this.DGSignatoryInfo = dGSignatoryInfo;
            this.ShipmentRatingOptions = shipmentRatingOptions;
            this.MovementReferenceNumber = movementReferenceNumber;
            // ReferenceNumber is kept as the caller's list reference, like Package, so later
            // changes to that list show up here.
            this.ReferenceNumber = referenceNumber;
            this.InvoiceLineTotal = invoiceLineTotal;
            // NumOfPiecesInShipment is a free string. Nothing here parses it or compares it with
            // the number of entries in Package.
            this.NumOfPiecesInShipment = numOfPiecesInShipment;
            this.USPSEndorsement = uSPSEndorsement;
            this.MILabelCN22Indicator = mILabelCN22Indicator;
            this.SubClassification = subClassification;
            this.CostCenter = costCenter;
            this.CostCenterBarcodeIndicator = costCenterBarcodeIndicator;
            this.PackageID = packageID;
            this.PackageIDBarcodeIndicator = packageIDBarcodeIndicator;
            this.IrregularIndicator = irregularIndicator;
            // ShipmentIndicationType is stored by reference, so the caller's list and this
            // property are the same object.
            this.ShipmentIndicationType = shipmentIndicationType;
            this.MIDualReturnShipmentKey = mIDualReturnShipmentKey;
            this.MIDualReturnShipmentIndicator = mIDualReturnShipmentIndicator;
            this.RatingMethodRequestedIndicator = ratingMethodRequestedIndicator;
            this.TaxInformationIndicator = taxInformationIndicator;
            this.ShipmentServiceOptions = shipmentServiceOptions;
            this.Locale = locale;
            this.ShipmentValueThresholdCode = shipmentValueThresholdCode;
            this.MasterCartonID = masterCartonID;
            this.MasterCartonIndicator = masterCartonIndicator;
            this.BarCodeImageIndicator = barCodeImageIndicator;
            this.BarCodeAndLabelIndicator = barCodeAndLabelIndicator;
            // ShipmentDate is kept as a raw string. No date parsing or format check happens in
            // this class.
            this.ShipmentDate = shipmentDate;
        }
        
        /// <summary>
        /// To identify shipment description.
        /// </summary>
        /// <value>To identify shipment description.</value>
        [DataMember(Name="Description", EmitDefaultValue=false)]
        public string Description { get; set; }

        /// <summary>
        /// Gets or Sets ReturnService
        /// </summary>
        [DataMember(Name="ReturnService", EmitDefaultValue=false)]
        public ShipmentReturnService ReturnService { get; set; }

        /// <summary>
        /// To identify shipment isical document.
        /// </summary>
        /// <value>To identify shipment isical document.</value>
        [DataMember(Name="DocumentsOnlyIndicator", EmitDefaultValue=false)]
        public string DocumentsOnlyIndicator { get; set; }

        /// <summary>
        /// Gets or Sets Shipper
        /// </summary>
        [DataMember(Name="Shipper", EmitDefaultValue=false)]
        public ShipmentShipper Shipper { get; set; }

        /// <summary>
        /// Gets or Sets ShipTo
        /// </summary>
        [DataMember(Name="ShipTo", EmitDefaultValue=false)]
        public ShipmentShipTo ShipTo { get; set; }

        /// <summary>
        /// Gets or Sets AlternateDeliveryAddress
        /// </summary>
        [DataMember(Name="AlternateDeliveryAddress", EmitDefaultValue=false)]
        public ShipmentAlternateDeliveryAddress AlternateDeliveryAddress { get; set; }

        /// <summary>
        /// Gets or Sets ShipFrom
        /// </summary>
        [DataMember(Name="ShipFrom", EmitDefaultValue=false)]
        public ShipmentShipFrom ShipFrom { get; set; }

        /// <summary>
        /// Gets or Sets PaymentInformation
        /// </summary>
        [DataMember(Name="PaymentInformation", EmitDefaultValue=false)]
        public ShipmentPaymentInformation PaymentInformation { get; set; }

        /// <summary>
        /// Gets or Sets FRSPaymentInformation
        /// </summary>
        [DataMember(Name="FRSPaymentInformation", EmitDefaultValue=false)]
        public ShipmentFRSPaymentInformation FRSPaymentInformation { get; set; }

        /// <summary>
        /// Gets or Sets FreightShipmentInformation
        /// </summary>
        [DataMember(Name="FreightShipmentInformation", EmitDefaultValue=false)]
        public ShipmentFreightShipmentInformation FreightShipmentInformation { get; set; }

        /// <summary>
        /// To identify goods are not in free circulation.
        /// </summary>
        /// <value>To identify goods are not in free circulation.</value>
        [DataMember(Name="GoodsNotInFreeCirculationIndicator", EmitDefaultValue=false)]
        public string GoodsNotInFreeCirculationIndicator { get; set; }

        /// <summary>
        /// Gets or Sets PromotionalDiscountInformation
        /// </summary>
        [DataMember(Name="PromotionalDiscountInformation", EmitDefaultValue=false)]
        public ShipmentPromotionalDiscountInformation PromotionalDiscountInformation { get; set; }

        /// <summary>
        /// Gets or Sets DGSignatoryInfo
        /// </summary>
        [DataMember(Name="DGSignatoryInfo", EmitDefaultValue=false)]
        public ShipmentDGSignatoryInfo DGSignatoryInfo { get; set; }

        /// <summary>
        /// Gets or Sets ShipmentRatingOptions
        /// </summary>
        [DataMember(Name="ShipmentRatingOptions", EmitDefaultValue=false)]
        public ShipmentShipmentRatingOptions ShipmentRatingOptions { get; set; }

        /// <summary>
        /// Movement reference number is an EU country proof of customes.
        /// </summary>
        /// <value>Movement reference number is an EU country proof of customes.</value>
        [DataMember(Name="MovementReferenceNumber", EmitDefaultValue=false)]
        public string MovementReferenceNumber { get; set; }

        /// <summary>
        /// Gets or Sets ReferenceNumber
        /// </summary>
        [DataMember(Name="ReferenceNumber", EmitDefaultValue=false)]
        public List<ShipmentReferenceNumber> ReferenceNumber { get; set; }

        /// <summary>
        /// Gets or Sets Service
        /// </summary>
        [DataMember(Name="Service", EmitDefaultValue=false)]
        public ShipmentService Service { get; set; }

        /// <summary>
        /// Gets or Sets InvoiceLineTotal
        /// </summary>
        [DataMember(Name="InvoiceLineTotal", EmitDefaultValue=false)]
        public ShipmentInvoiceLineTotal InvoiceLineTotal { get; set; }

        /// <summary>
        /// Number of packages.
        /// </summary>
        /// <value>Number of packages.</value>
        [DataMember(Name="NumOfPiecesInShipment", EmitDefaultValue=false)]
        public string NumOfPiecesInShipment { get; set; }

        /// <summary>
        /// Request service option for endorsements.
        /// </summary>
        /// <value>Request service option for endorsements.</value>
        [DataMember(Name="USPSEndorsement", EmitDefaultValue=false)]
        public string USPSEndorsement { get; set; }

        /// <summary>
        /// Prints a Customs Declaration Form CN 22 that is printed on a letter size sheets of paper for letters and on letter size label sheets for packages.
        /// </summary>
        /// <value>Prints a Customs Declaration Form CN 22 that is printed on a letter size sheets of paper for letters and on letter size label sheets for packages.</value>
        [DataMember(Name="MILabelCN22Indicator", EmitDefaultValue=false)]
        public string MILabelCN22Indicator { get; set; }

        /// <summary>
        /// Marketing information represent how the package is being shiped.
        /// </summary>
        /// <value>Marketing information represent how the package is being shiped.</value>
        [DataMember(Name="SubClassification", EmitDefaultValue=false)]
        public string SubClassification { get; set; }

        /// <summary>
        /// Client provided value. Code is used for general sortation description.
        /// </summary>
        /// <value>Client provided value. Code is used for general sortation description.</value>
        [DataMember(Name="CostCenter", EmitDefaultValue=false)]
        public string CostCenter { get; set; }

        /// <summary>
        /// Cost Center should be encoded in barcode.
        /// </summary>
        /// <value>Cost Center should be encoded in barcode.</value>
        [DataMember(Name="CostCenterBarcodeIndicator", EmitDefaultValue=false)]
        public string CostCenterBarcodeIndicator { get; set; }

        /// <summary>
        /// Client provided value. Code is used for general sortation description.
        /// </summary>
        /// <value>Client provided value. Code is used for general sortation description.</value>
        [DataMember(Name="PackageID", EmitDefaultValue=false)]
        public string PackageID { get; set; }

        /// <summary>
        /// Package ID should be encoded in barcode.
        /// </summary>
        /// <value>Package ID should be encoded in barcode.</value>
        [DataMember(Name="PackageIDBarcodeIndicator", EmitDefaultValue=false)]
        public string PackageIDBarcodeIndicator { get; set; }

        /// <summary>
        /// Client can ship the shipment via letter.
        /// </summary>
        /// <value>Client can ship the shipment via letter.</value>
        [DataMember(Name="IrregularIndicator", EmitDefaultValue=false)]
        public string IrregularIndicator { get; set; }

        /// <summary>
        /// Gets or Sets ShipmentIndicationType
        /// </summary>
        [DataMember(Name="ShipmentIndicationType", EmitDefaultValue=false)]
        public List<ShipmentShipmentIndicationType> ShipmentIndicationType { get; set; }

        /// <summary>
        /// Key for dual return shipment.
        /// </summary>
        /// <value>Key for dual return shipment.</value>
        [DataMember(Name="MIDualReturnShipmentKey", EmitDefaultValue=false)]
        public string MIDualReturnShipmentKey { get; set; }

        /// <summary>
        /// To indicate the dual return shipemnt.
        /// </summary>
        /// <value>To indicate the dual return shipemnt.</value>
        [DataMember(Name="MIDualReturnShipmentIndicator", EmitDefaultValue=false)]
        public string MIDualReturnShipmentIndicator { get; set; }

        /// <summary>
        /// To indicate rating method is requested.
        /// </summary>
        /// <value>To indicate rating method is requested.</value>
        [DataMember(Name="RatingMethodRequestedIndicator", EmitDefaultValue=false)]
        public string RatingMethodRequestedIndicator { get; set; }

        /// <summary>
        /// To inidcate taxInformation is requested.
        /// </summary>
        /// <value>To inidcate taxInformation is requested.</value>
        [DataMember(Name="TaxInformationIndicator", EmitDefaultValue=false)]
        public string TaxInformationIndicator { get; set; }

        /// <summary>
        /// Gets or Sets ShipmentServiceOptions
        /// </summary>
        [DataMember(Name="ShipmentServiceOptions", EmitDefaultValue=false)]
        public ShipmentShipmentServiceOptions ShipmentServiceOptions { get; set; }

        /// <summary>
        /// To indicate locale.
        /// </summary>
        /// <value>To indicate locale.</value>
        [DataMember(Name="Locale", EmitDefaultValue=false)]
        public string Locale { get; set; }

        /// <summary>
        /// Value identifier is to control the shipping value.
        /// </summary>
        /// <value>Value identifier is to control the shipping value.</value>
        [DataMember(Name="ShipmentValueThresholdCode", EmitDefaultValue=false)]
        public string ShipmentValueThresholdCode { get; set; }

        /// <summary>
        /// The same value with outer package id.
        /// </summary>
        /// <value>The same value with outer package id.</value>
        [DataMember(Name="MasterCartonID", EmitDefaultValue=false)]
        public string MasterCartonID { get; set; }

        /// <summary>
        /// To indicates the Master Carton.
        /// </summary>
        /// <value>To indicates the Master Carton.</value>
        [DataMember(Name="MasterCartonIndicator", EmitDefaultValue=false)]
        public string MasterCartonIndicator { get; set; }

        /// <summary>
        /// To indicate the barcode image requested.
        /// </summary>
        /// <value>To indicate the barcode image requested.</value>
        [DataMember(Name="BarCodeImageIndicator", EmitDefaultValue=false)]
        public string BarCodeImageIndicator { get; set; }

        /// <summary>
        /// To indicate barcode and label requested.
        /// </summary>
        /// <value>To indicate barcode and label requested.</value>
        [DataMember(Name="BarCodeAndLabelIndicator", EmitDefaultValue=false)]
        public string BarCodeAndLabelIndicator { get; set; }

        /// <summary>
        /// CST/Shipment DateAndTime.
        /// </summary>
        /// <value>CST/Shipment DateAndTime.</value>
        [DataMember(Name="ShipmentDate", EmitDefaultValue=false)]
        public string ShipmentDate { get; set; }

        /// <summary>
        /// Gets or Sets Package
        /// </summary>
        [DataMember(Name="Package", EmitDefaultValue=false)]
        public List<ShipmentPackage> Package { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Null members append nothing after their label, so a null and an empty string print
            // the same way. Nested models print through their own ToString, and the three List
            // members print through List.ToString, which gives the type name rather than the
            // elements.
            StringBuilder sb = new StringBuilder();
            // Every line, including the closing brace, ends with "\n" rather than
            // Environment.NewLine, so the output is the same on every platform.
            sb.Append("class ShipmentRequestShipment {\n");
            sb.Append("  Description: ").Append(Description).Append("\n");
            sb.Append("  ReturnService: ").Append(ReturnService).Append("\n");
            sb.Append("  DocumentsOnlyIndicator: ").Append(DocumentsOnlyIndicator).Append("\n");
            sb.Append("  Shipper: ").Append(Shipper).Append("\n");
            sb.Append("  ShipTo: ").Append(ShipTo).Append("\n");
            sb.Append("  AlternateDeliveryAddress: ").Append(AlternateDeliveryAddress).Append("\n");
            sb.Append("  ShipFrom: ").Append(ShipFrom).Append("\n");
            sb.Append("  PaymentInformation: ").Append(PaymentInformation).Append("\n");
            sb.Append("  FRSPaymentInformation: ").Append(FRSPaymentInformation).Append("\n");
            sb.Append("  FreightShipmentInformation: ").Append(FreightShipmentInformation).Append("\n");
            sb.Append("  GoodsNotInFreeCirculationIndicator: ").Append(GoodsNotInFreeCirculationIndicator).Append("\n");
            sb.Append("  PromotionalDiscountInformation: ").Append(PromotionalDiscountInformation).Append("\n");
            sb.Append("  DGSignatoryInfo: ").Append(DGSignatoryInfo).Append("\n");
            sb.Append("  ShipmentRatingOptions: ").Append(ShipmentRatingOptions).Append("\n");
            sb.Append("  MovementReferenceNumber: ").Append(MovementReferenceNumber).Append("\n");
            sb.Append("  ReferenceNumber: ").Append(ReferenceNumber).Append("\n");
            sb.Append("  Service: ").Append(Service).Append("\n");
            sb.Append("  InvoiceLineTotal: ").Append(InvoiceLineTotal).Append("\n");
            sb.Append("  NumOfPiecesInShipment: ").Append(NumOfPiecesInShipment).Append("\n");
            sb.Append("  USPSEndorsement: ").Append(USPSEndorsement).Append("\n");
            sb.Append("  MILabelCN22Indicator: ").Append(MILabelCN22Indicator).Append("\n");
            sb.Append("  SubClassification: ").Append(SubClassification).Append("\n");
            sb.Append("  CostCenter: ").Append(CostCenter).Append("\n");
            sb.Append("  CostCenterBarcodeIndicator: ").Append(CostCenterBarcodeIndicator).Append("\n");
            sb.Append("  PackageID: ").Append(PackageID).Append("\n");
            sb.Append("  PackageIDBarcodeIndicator: ").Append(PackageIDBarcodeIndicator).Append("\n");
            sb.Append("  IrregularIndicator: ").Append(IrregularIndicator).Append("\n");
            sb.Append("  ShipmentIndicationType: ").Append(ShipmentIndicationType).Append("\n");
            sb.Append("  MIDualReturnShipmentKey: ").Append(MIDualReturnShipmentKey).Append("\n");
            sb.Append("  MIDualReturnShipmentIndicator: ").Append(MIDualReturnShipmentIndicator).Append("\n");
            sb.Append("  RatingMethodRequestedIndicator: ").Append(RatingMethodRequestedIndicator).Append("\n");
            sb.Append("  TaxInformationIndicator: ").Append(TaxInformationIndicator).Append("\n");
            sb.Append("  ShipmentServiceOptions: ").Append(ShipmentServiceOptions).Append("\n");
            sb.Append("  Locale: ").Append(Locale).Append("\n");
            sb.Append("  ShipmentValueThresholdCode: ").Append(ShipmentValueThresholdCode).Append("\n");
            sb.Append("  MasterCartonID: ").Append(MasterCartonID).Append("\n");
            sb.Append("  MasterCartonIndicator: ").Append(MasterCartonIndicator).Append("\n");
            sb.Append("  BarCodeImageIndicator: ").Append(BarCodeImageIndicator).Append("\n");
            sb.Append("  BarCodeAndLabelIndicator: ").Append(BarCodeAndLabelIndicator).Append("\n");
            sb.Append("  ShipmentDate: ").Append(ShipmentDate).Append("\n");
            sb.Append("  Package: ").Append(Package).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Newtonsoft.Json reads the DataContract and DataMember attributes, so the JSON keys
            // are the DataMember names such as "ShipTo". Null members are omitted because of
            // EmitDefaultValue=false, and the output is indented for readability.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null argument or an object of another type becomes null after the as-cast, and the
            // typed overload then returns false.
            return this.Equals(input as ShipmentRequestShipment);
        }

        /// <summary>
        /// Returns true if ShipmentRequestShipment instances are equal
        /// </summary>
        /// <param name="input">Instance of ShipmentRequestShipment to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ShipmentRequestShipment input)
        {
            // A null argument is never equal, even though two null members compare as equal below.
            if (input == null)
                return false;

            // Every member takes part, combined with && so the first mismatch stops the
            // comparison. For a scalar or nested member, == covers both-null and same-reference
            // cases, and otherwise the member's own Equals decides. For the three List members,
            // both lists must be non-null and SequenceEqual must hold, so element order matters. A
            // null list never equals an empty list. For example, Package null against Package with
            // zero items gives false.
            return 
                (
                    this.Description == input.Description ||
                    (this.Description != null &&
                    this.Description.Equals(input.Description))
                ) && 
                (
                    this.ReturnService == input.ReturnService ||
                    (this.ReturnService != null &&
                    this.ReturnService.Equals(input.ReturnService))
                ) && 
                (
                    this.DocumentsOnlyIndicator == input.DocumentsOnlyIndicator ||
                    (this.DocumentsOnlyIndicator != null &&
                    this.DocumentsOnlyIndicator.Equals(input.DocumentsOnlyIndicator))
                ) && 
                (
                    this.Shipper == input.Shipper ||
                    (this.Shipper != null &&
                    this.Shipper.Equals(input.Shipper))
                ) && 
                (
                    this.ShipTo == input.ShipTo ||
                    (this.ShipTo != null &&
                    this.ShipTo.Equals(input.ShipTo))
                ) && 
                (
                    this.AlternateDeliveryAddress == input.AlternateDeliveryAddress ||
                    (this.AlternateDeliveryAddress != null &&
                    this.AlternateDeliveryAddress.Equals(input.AlternateDeliveryAddress))
                ) && 
                (
                    this.ShipFrom == input.ShipFrom ||
                    (this.ShipFrom != null &&
                    this.ShipFrom.Equals(input.ShipFrom))
                ) && 
                (
                    this.PaymentInformation == input.PaymentInformation ||
                    (this.PaymentInformation != null &&
                    this.PaymentInformation.Equals(input.PaymentInformation))
                ) && 
                (
                    this.FRSPaymentInformation == input.FRSPaymentInformation ||
                    (this.FRSPaymentInformation != null &&
                    this.FRSPaymentInformation.Equals(input.FRSPaymentInformation))
                ) && 
                (
                    this.FreightShipmentInformation == input.FreightShipmentInformation ||
                    (this.FreightShipmentInformation != null &&
                    this.FreightShipmentInformation.Equals(input.FreightShipmentInformation))
                ) && 
                (
                    this.GoodsNotInFreeCirculationIndicator == input.GoodsNotInFreeCirculationIndicator ||
                    (this.GoodsNotInFreeCirculationIndicator != null &&
                    this.GoodsNotInFreeCirculationIndicator.Equals(input.GoodsNotInFreeCirculationIndicator))
                ) && 
                (
                    this.PromotionalDiscountInformation == input.PromotionalDiscountInformation ||
                    (this.PromotionalDiscountInformation != null &&
                    this.PromotionalDiscountInformation.Equals(input.PromotionalDiscountInformation))
                ) && 
                (
                    this.DGSignatoryInfo == input.DGSignatoryInfo ||
                    (this.DGSignatoryInfo != null &&
                    this.DGSignatoryInfo.Equals(input.DGSignatoryInfo))
                ) && 
                (
                    this.ShipmentRatingOptions == input.ShipmentRatingOptions ||
                    (this.ShipmentRatingOptions != null &&
                    this.ShipmentRatingOptions.Equals(input.ShipmentRatingOptions))
                ) && 
                (
                    this.MovementReferenceNumber == input.MovementReferenceNumber ||
                    (this.MovementReferenceNumber != null &&
                    this.MovementReferenceNumber.Equals(input.MovementReferenceNumber))
                ) && 
                (
                    this.ReferenceNumber == input.ReferenceNumber ||
                    this.ReferenceNumber != null &&
                    input.ReferenceNumber != null &&
                    this.ReferenceNumber.SequenceEqual(input.ReferenceNumber)
                ) && 
                (
                    this.Service == input.Service ||
                    (this.Service != null &&
                    this.Service.Equals(input.Service))
                ) && 
                (
                    this.InvoiceLineTotal == input.InvoiceLineTotal ||
                    (this.InvoiceLineTotal != null &&
                    this.InvoiceLineTotal.Equals(input.InvoiceLineTotal))
                ) && 
                (
                    this.NumOfPiecesInShipment == input.NumOfPiecesInShipment ||
                    (this.NumOfPiecesInShipment != null &&
                    this.NumOfPiecesInShipment.Equals(input.NumOfPiecesInShipment))
                ) && 
                (
                    this.USPSEndorsement == input.USPSEndorsement ||
                    (this.USPSEndorsement != null &&
                    this.USPSEndorsement.Equals(input.USPSEndorsement))
                ) && 
                (
                    this.MILabelCN22Indicator == input.MILabelCN22Indicator ||
                    (this.MILabelCN22Indicator != null &&
                    this.MILabelCN22Indicator.Equals(input.MILabelCN22Indicator))
                ) && 
                (
                    this.SubClassification == input.SubClassification ||
                    (this.SubClassification != null &&
                    this.SubClassification.Equals(input.SubClassification))
                ) && 
                (
                    this.CostCenter == input.CostCenter ||
                    (this.CostCenter != null &&
                    this.CostCenter.Equals(input.CostCenter))
                ) && 
                (
                    this.CostCenterBarcodeIndicator == input.CostCenterBarcodeIndicator ||
                    (this.CostCenterBarcodeIndicator != null &&
                    this.CostCenterBarcodeIndicator.Equals(input.CostCenterBarcodeIndicator))
                ) && 
                (
                    this.PackageID == input.PackageID ||
                    (this.PackageID != null &&
                    this.PackageID.Equals(input.PackageID))
                ) && 
                (
                    this.PackageIDBarcodeIndicator == input.PackageIDBarcodeIndicator ||
                    (this.PackageIDBarcodeIndicator != null &&
                    this.PackageIDBarcodeIndicator.Equals(input.PackageIDBarcodeIndicator))
                ) && 
                (
                    this.IrregularIndicator == input.IrregularIndicator ||
                    (this.IrregularIndicator != null &&
                    this.IrregularIndicator.Equals(input.IrregularIndicator))
                ) && 
                (
                    this.ShipmentIndicationType == input.ShipmentIndicationType ||
                    this.ShipmentIndicationType != null &&
                    input.ShipmentIndicationType != null &&
                    this.ShipmentIndicationType.SequenceEqual(input.ShipmentIndicationType)
                ) && 
                (
                    this.MIDualReturnShipmentKey == input.MIDualReturnShipmentKey ||
                    (this.MIDualReturnShipmentKey != null &&
                    this.MIDualReturnShipmentKey.Equals(input.MIDualReturnShipmentKey))
                ) && 
                (
                    this.MIDualReturnShipmentIndicator == input.MIDualReturnShipmentIndicator ||
                    (this.MIDualReturnShipmentIndicator != null &&
                    this.MIDualReturnShipmentIndicator.Equals(input.MIDualReturnShipmentIndicator))
                ) && 
                (
                    this.RatingMethodRequestedIndicator == input.RatingMethodRequestedIndicator ||
                    (this.RatingMethodRequestedIndicator != null &&
                    this.RatingMethodRequestedIndicator.Equals(input.RatingMethodRequestedIndicator))
                ) && 
                (
                    this.TaxInformationIndicator == input.TaxInformationIndicator ||
                    (this.TaxInformationIndicator != null &&
                    this.TaxInformationIndicator.Equals(input.TaxInformationIndicator))
                ) && 
                (
                    this.ShipmentServiceOptions == input.ShipmentServiceOptions ||
                    (this.ShipmentServiceOptions != null &&
                    this.ShipmentServiceOptions.Equals(input.ShipmentServiceOptions))
                ) && 
                (
                    this.Locale == input.Locale ||
                    (this.Locale != null &&
                    this.Locale.Equals(input.Locale))
                ) && 
                (
                    this.ShipmentValueThresholdCode == input.ShipmentValueThresholdCode ||
                    (this.ShipmentValueThresholdCode != null &&
                    this.ShipmentValueThresholdCode.Equals(input.ShipmentValueThresholdCode))
                ) && 
                (
                    this.MasterCartonID == input.MasterCartonID ||
                    (this.MasterCartonID != null &&
                    this.MasterCartonID.Equals(input.MasterCartonID))
                ) && 
                (
                    this.MasterCartonIndicator == input.MasterCartonIndicator ||
                    (this.MasterCartonIndicator != null &&
                    this.MasterCartonIndicator.Equals(input.MasterCartonIndicator))
                ) && 
                (
                    this.BarCodeImageIndicator == input.BarCodeImageIndicator ||
                    (this.BarCodeImageIndicator != null &&
                    this.BarCodeImageIndicator.Equals(input.BarCodeImageIndicator))
                ) && 
                (
                    this.BarCodeAndLabelIndicator == input.BarCodeAndLabelIndicator ||
                    (this.BarCodeAndLabelIndicator != null &&
                    this.BarCodeAndLabelIndicator.Equals(input.BarCodeAndLabelIndicator))
                ) && 
                (
                    this.ShipmentDate == input.ShipmentDate ||
                    (this.ShipmentDate != null &&
                    this.ShipmentDate.Equals(input.ShipmentDate))
                ) && 
                (
                    this.Package == input.Package ||
                    this.Package != null &&
                    input.Package != null &&
                    this.Package.SequenceEqual(input.Package)
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Without unchecked, a build with overflow checking enabled would throw
            // OverflowException once the running product passes int.MaxValue. With it, the value
            // wraps around.
            unchecked // Overflow is fine, just wrap
            {
                // The seed is 41, and each non-null member multiplies the running value by 59 and
                // adds its own hash. With only Description set, to a string whose hash is h, the
                // result is 41 * 59 + h = 2419 + h. Null members are skipped and do not change the
                // value.
                int hashCode = 41;
                // Members are folded in the same order as in Equals and ToString. Reordering these
                // steps changes every hash value, but does not change equality.
                if (this.Description != null)
                    hashCode = hashCode * 59 + this.Description.GetHashCode();
                if (this.ReturnService != null)
                    hashCode = hashCode * 59 + this.ReturnService.GetHashCode();
                if (this.DocumentsOnlyIndicator != null)
                    hashCode = hashCode * 59 + this.DocumentsOnlyIndicator.GetHashCode();
                if (this.Shipper != null)
                    hashCode = hashCode * 59 + this.Shipper.GetHashCode();
                if (this.ShipTo != null)
                    hashCode = hashCode * 59 + this.ShipTo.GetHashCode();
                if (this.AlternateDeliveryAddress != null)
                    hashCode = hashCode * 59 + this.AlternateDeliveryAddress.GetHashCode();
                if (this.ShipFrom != null)
                    hashCode = hashCode * 59 + this.ShipFrom.GetHashCode();
                if (this.PaymentInformation != null)
                    hashCode = hashCode * 59 + this.PaymentInformation.GetHashCode();
                if (this.FRSPaymentInformation != null)
                    hashCode = hashCode * 59 + this.FRSPaymentInformation.GetHashCode();
                if (this.FreightShipmentInformation != null)
                    hashCode = hashCode * 59 + this.FreightShipmentInformation.GetHashCode();
                if (this.GoodsNotInFreeCirculationIndicator != null)
                    hashCode = hashCode * 59 + this.GoodsNotInFreeCirculationIndicator.GetHashCode();
                if (this.PromotionalDiscountInformation != null)
                    hashCode = hashCode * 59 + this.PromotionalDiscountInformation.GetHashCode();
                if (this.DGSignatoryInfo != null)
                    hashCode = hashCode * 59 + this.DGSignatoryInfo.GetHashCode();
                if (this.ShipmentRatingOptions != null)
                    hashCode = hashCode * 59 + this.ShipmentRatingOptions.GetHashCode();
                if (this.MovementReferenceNumber != null)
                    hashCode = hashCode * 59 + this.MovementReferenceNumber.GetHashCode();
                // The List members contribute whatever List<T>.GetHashCode returns for the list
                // object itself. Their elements are not visited here.
                if (this.ReferenceNumber != null)
                    hashCode = hashCode * 59 + this.ReferenceNumber.GetHashCode();
                if (this.Service != null)
                    hashCode = hashCode * 59 + this.Service.GetHashCode();
                if (this.InvoiceLineTotal != null)
                    hashCode = hashCode * 59 + this.InvoiceLineTotal.GetHashCode();
                if (this.NumOfPiecesInShipment != null)
                    hashCode = hashCode * 59 + this.NumOfPiecesInShipment.GetHashCode();
                if (this.USPSEndorsement != null)
                    hashCode = hashCode * 59 + this.USPSEndorsement.GetHashCode();
                if (this.MILabelCN22Indicator != null)
                    hashCode = hashCode * 59 + this.MILabelCN22Indicator.GetHashCode();
                if (this.SubClassification != null)
                    hashCode = hashCode * 59 + this.SubClassification.GetHashCode();
                if (this.CostCenter != null)
                    hashCode = hashCode * 59 + this.CostCenter.GetHashCode();
                if (this.CostCenterBarcodeIndicator != null)
                    hashCode = hashCode * 59 + this.CostCenterBarcodeIndicator.GetHashCode();
                if (this.PackageID != null)
                    hashCode = hashCode * 59 + this.PackageID.GetHashCode();
                if (this.PackageIDBarcodeIndicator != null)
                    hashCode = hashCode * 59 + this.PackageIDBarcodeIndicator.GetHashCode();
                if (this.IrregularIndicator != null)
                    hashCode = hashCode * 59 + this.IrregularIndicator.GetHashCode();
                if (this.ShipmentIndicationType != null)
                    hashCode = hashCode * 59 + this.ShipmentIndicationType.GetHashCode();
                if (this.MIDualReturnShipmentKey != null)
                    hashCode = hashCode * 59 + this.MIDualReturnShipmentKey.GetHashCode();
                if (this.MIDualReturnShipmentIndicator != null)
                    hashCode = hashCode * 59 + this.MIDualReturnShipmentIndicator.GetHashCode();
                if (this.RatingMethodRequestedIndicator != null)
                    hashCode = hashCode * 59 + this.RatingMethodRequestedIndicator.GetHashCode();
                if (this.TaxInformationIndicator != null)
                    hashCode = hashCode * 59 + this.TaxInformationIndicator.GetHashCode();
                if (this.ShipmentServiceOptions != null)
                    hashCode = hashCode * 59 + this.ShipmentServiceOptions.GetHashCode();
                if (this.Locale != null)
                    hashCode = hashCode * 59 + this.Locale.GetHashCode();
                if (this.ShipmentValueThresholdCode != null)
                    hashCode = hashCode * 59 + this.ShipmentValueThresholdCode.GetHashCode();
                if (this.MasterCartonID != null)
                    hashCode = hashCode * 59 + this.MasterCartonID.GetHashCode();
                if (this.MasterCartonIndicator != null)
                    hashCode = hashCode * 59 + this.MasterCartonIndicator.GetHashCode();
                if (this.BarCodeImageIndicator != null)
                    hashCode = hashCode * 59 + this.BarCodeImageIndicator.GetHashCode();
                if (this.BarCodeAndLabelIndicator != null)
                    hashCode = hashCode * 59 + this.BarCodeAndLabelIndicator.GetHashCode();
                if (this.ShipmentDate != null)
                    hashCode = hashCode * 59 + this.ShipmentDate.GetHashCode();
                // Package is required at construction, but it is still null-checked here because
                // its setter is public.
                if (this.Package != null)
                    hashCode = hashCode * 59 + this.Package.GetHashCode();
                // The result depends on the current member values. Changing a member after the
                // instance is placed in a hash-based collection moves it to a different bucket.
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
            // Validation always succeeds and yields no results. The required-member rule is
            // enforced only by the constructor's null checks, and no length, pattern or range
            // rules are applied to any member.
            yield break;
        }
    }
}

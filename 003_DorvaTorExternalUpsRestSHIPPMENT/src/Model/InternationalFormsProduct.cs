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
    /// Serialised through the DataContract attributes. Newtonsoft.Json honours DataMember names
    /// and, with EmitDefaultValue false, leaves out members that are null.
    /// </summary>
    [DataContract]
    public class InternationalFormsProduct :  IEquatable<InternationalFormsProduct>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InternationalFormsProduct" /> class.
        /// </summary>
        /// <param name="description">&gt; &gt; Min Occurs 1 - Max Length of each array item: 35 characters and Max Occurs 2 - Max length of concatenated descriptions in the array: 70 characters (required).</param>
        /// <param name="unit">unit (required).</param>
        /// <param name="commodityCode">Min Length: 6 characters and Max Length: 12 characters (required).</param>
        /// <param name="partNumber">Min Length: 6 characters and Max Length: 12 characters.</param>
        /// <param name="originCountryCode">Min Length: 2 characters and Max Length: 2 characters (required).</param>
        /// <param name="jointProductionIndicator">Condition - Required only for EU countries &gt; &gt;indicates a product that is produced jointly in two or more countries for the purpose of administrative cooperation and mutual aid between customs authorities under the respective government&#x27;s guidelines..</param>
        /// <param name="netCostCode">NC1 and NC2 &gt; The Importing Country sets the specific meaning for the numeric date range Condition or optionality may vary based on user&#x27;s implementation of the data model (required).</param>
        /// <param name="netCostDateRange">netCostDateRange (required).</param>
        /// <param name="preferenceCriteria">Condition for Canada, Mexico, and US &gt; &gt;Indicates the preferential criteria outlined by the Free Trade and Preference Agreements..</param>
        /// <param name="producerInfo">Condition for Canada, Mexico &gt; &gt;Security identifier of the producer in the United States.</param>
        /// <param name="marksAndNumbers">Condition &gt;&gt; Identifier used to identify package contents Condition or Optionality may vary based on user&#x27;s implementation of the data model (required).</param>
        /// <param name="numberOfPackagesPerCommodity">&gt;&gt; Total number of identical packages weighing more than one pound (0.45 kilograms) per format and other than parcels of currents (other than mixed packages of currents listed in subheading 0806.20.10, 0806.20.20, 0806.20.30, 0806.20.9005, 0806.20.90.25, or 0806.20.90.50 bearing the Jamaican appellation of origin) Condition or Optionality may vary based on user&#x27;s implemention of the data model.</param>
        /// <param name="productWeight">Condition for Mexico &gt;&gt; Condition or Optionality may vary based on user implementation of the data model (required).</param>
        /// <param name="vehicleID">Condition for Canada, Mexico &gt;&gt; Condition or Optionality may vary based on user implementation of the data model (required).</param>
        /// <param name="scheduleB">scheduleB.</param>
        /// <param name="exportType">Required for Canada (required).</param>
        /// <param name="sEDTotalValue">Condition for US &gt;&gt; Used only for SED partial or complete lines within a commodity item.</param>
        /// <param name="excludeFromForm">excludeFromForm.</param>
        /// <param name="packingListInfo">packingListInfo.</param>
        /// <param name="eEIInformation">eEIInformation.</param>
        public InternationalFormsProduct(List<string> description = null, ProductUnit unit = null, string commodityCode = null, string partNumber = null, string originCountryCode = null, string jointProductionIndicator = null, string netCostCode = null, ProductNetCostDateRange netCostDateRange = null, string preferenceCriteria = null, string producerInfo = null, string marksAndNumbers = null, string numberOfPackagesPerCommodity = null, ProductProductWeight productWeight = null, string vehicleID = null, ProductScheduleB scheduleB = null, string exportType = null, string sEDTotalValue = null, ProductExcludeFromForm excludeFromForm = null, ProductPackingListInfo packingListInfo = null, ProductEEIInformation eEIInformation = null)
        {
            // to ensure "description" is required (not null)
            if (description == null)
            {
                // Only description is checked here, although the parameter docs mark other fields
                // as required. Those other fields may stay null and are then omitted from the
                // JSON.
                throw new InvalidDataException("description is a required property for InternationalFormsProduct and cannot be null");
            }
            else
            {
                // The caller's list itself is stored, not a copy. Later changes to that list show
                // up in this object, its JSON, its equality and its hash. An empty list passes
                // this check.
                this.Description = description;
            }
            // The remaining fields are stored without any check on null, length or format. The
            // length limits in the property docs are not enforced in this class.
            this.Unit = unit;
            this.CommodityCode = commodityCode;
            this.PartNumber = partNumber;
            this.OriginCountryCode = originCountryCode;
            this.JointProductionIndicator = jointProductionIndicator;
            this.NetCostCode = netCostCode;
            this.NetCostDateRange = netCostDateRange;
            this.PreferenceCriteria = preferenceCriteria;
            this.ProducerInfo = producerInfo;
            this.MarksAndNumbers = marksAndNumbers;
            this.NumberOfPackagesPerCommodity = numberOfPackagesPerCommodity;
            this.ProductWeight = productWeight;
            this.VehicleID = vehicleID;
            this.ScheduleB = scheduleB;
            this.ExportType = exportType;
            this.SEDTotalValue = sEDTotalValue;
            this.ExcludeFromForm = excludeFromForm;
            this.PackingListInfo = packingListInfo;
            this.EEIInformation = eEIInformation;
        }

        /// <summary>
        ///  &gt; &gt; Min Occurs 1 - Max Length of each array item: 35 characters and Max Occurs 2 - Max length of concatenated descriptions in the array: 70 characters
        /// </summary>
        /// <value> &gt; &gt; Min Occurs 1 - Max Length of each array item: 35 characters and Max Occurs 2 - Max length of concatenated descriptions in the array: 70 characters</value>
        [DataMember(Name="Description", EmitDefaultValue=false)]
        public List<string> Description { get; set; }
        /// <summary>
        /// Gets or Sets Unit
        /// </summary>
        [DataMember(Name="Unit", EmitDefaultValue=false)]
        public ProductUnit Unit { get; set; }
        /// <summary>
        /// Min Length: 6 characters and Max Length: 12 characters
        /// </summary>
        /// <value>Min Length: 6 characters and Max Length: 12 characters</value>
        [DataMember(Name="CommodityCode", EmitDefaultValue=false)]
        public string CommodityCode { get; set; }
        /// <summary>
        /// Min Length: 6 characters and Max Length: 12 characters
        /// </summary>
        /// <value>Min Length: 6 characters and Max Length: 12 characters</value>
        [DataMember(Name="PartNumber", EmitDefaultValue=false)]
        public string PartNumber { get; set; }
        /// <summary>
        /// Min Length: 2 characters and Max Length: 2 characters
        /// </summary>
        /// <value>Min Length: 2 characters and Max Length: 2 characters</value>
        [DataMember(Name="OriginCountryCode", EmitDefaultValue=false)]
        public string OriginCountryCode { get; set; }
        /// <summary>
        /// Condition - Required only for EU countries &gt; &gt;indicates a product that is produced jointly in two or more countries for the purpose of administrative cooperation and mutual aid between customs authorities under the respective government&#x27;s guidelines.
        /// </summary>
        /// <value>Condition - Required only for EU countries &gt; &gt;indicates a product that is produced jointly in two or more countries for the purpose of administrative cooperation and mutual aid between customs authorities under the respective government&#x27;s guidelines.</value>
        [DataMember(Name="JointProductionIndicator", EmitDefaultValue=false)]
        public string JointProductionIndicator { get; set; }
        /// <summary>
        /// NC1 and NC2 &gt; The Importing Country sets the specific meaning for the numeric date range Condition or optionality may vary based on user&#x27;s implementation of the data model
        /// </summary>
        /// <value>NC1 and NC2 &gt; The Importing Country sets the specific meaning for the numeric date range Condition or optionality may vary based on user&#x27;s implementation of the data model</value>
        [DataMember(Name="NetCostCode", EmitDefaultValue=false)]
        public string NetCostCode { get; set; }
        /// <summary>
        /// Gets or Sets NetCostDateRange
        /// </summary>
        [DataMember(Name="NetCostDateRange", EmitDefaultValue=false)]
        public ProductNetCostDateRange NetCostDateRange { get; set; }
        /// <summary>
        /// Condition for Canada, Mexico, and US &gt; &gt;Indicates the preferential criteria outlined by the Free Trade and Preference Agreements.
        /// </summary>
        /// <value>Condition for Canada, Mexico, and US &gt; &gt;Indicates the preferential criteria outlined by the Free Trade and Preference Agreements.</value>
        [DataMember(Name="PreferenceCriteria", EmitDefaultValue=false)]
        public string PreferenceCriteria { get; set; }
        /// <summary>
        /// Condition for Canada, Mexico &gt; &gt;Security identifier of the producer in the United States
        /// </summary>
        /// <value>Condition for Canada, Mexico &gt; &gt;Security identifier of the producer in the United States</value>
        [DataMember(Name="ProducerInfo", EmitDefaultValue=false)]
        public string ProducerInfo { get; set; }
        /// <summary>
        /// Condition &gt;&gt; Identifier used to identify package contents Condition or Optionality may vary based on user&#x27;s implementation of the data model
        /// </summary>
        /// <value>Condition &gt;&gt; Identifier used to identify package contents Condition or Optionality may vary based on user&#x27;s implementation of the data model</value>
        [DataMember(Name="MarksAndNumbers", EmitDefaultValue=false)]
        public string MarksAndNumbers { get; set; }
        /// <summary>
        /// &gt;&gt; Total number of identical packages weighing more than one pound (0.45 kilograms) per format and other than parcels of currents (other than mixed packages of currents listed in subheading 0806.20.10, 0806.20.20, 0806.20.30, 0806.20.9005, 0806.20.90.25, or 0806.20.90.50 bearing the Jamaican appellation of origin) Condition or Optionality may vary based on user&#x27;s implemention of the data model
        /// </summary>
        /// <value>&gt;&gt; Total number of identical packages weighing more than one pound (0.45 kilograms) per format and other than parcels of currents (other than mixed packages of currents listed in subheading 0806.20.10, 0806.20.20, 0806.20.30, 0806.20.9005, 0806.20.90.25, or 0806.20.90.50 bearing the Jamaican appellation of origin) Condition or Optionality may vary based on user&#x27;s implemention of the data model</value>
        [DataMember(Name="NumberOfPackagesPerCommodity", EmitDefaultValue=false)]
        public string NumberOfPackagesPerCommodity { get; set; }
        /// <summary>
        /// Condition for Mexico &gt;&gt; Condition or Optionality may vary based on user implementation of the data model
        /// </summary>
        /// <value>Condition for Mexico &gt;&gt; Condition or Optionality may vary based on user implementation of the data model</value>
        [DataMember(Name="ProductWeight", EmitDefaultValue=false)]
        public ProductProductWeight ProductWeight { get; set; }
        /// <summary>
        /// Condition for Canada, Mexico &gt;&gt; Condition or Optionality may vary based on user implementation of the data model
        /// </summary>
        /// <value>Condition for Canada, Mexico &gt;&gt; Condition or Optionality may vary based on user implementation of the data model</value>
        [DataMember(Name="VehicleID", EmitDefaultValue=false)]
        public string VehicleID { get; set; }
        /// <summary>
        /// Gets or Sets ScheduleB
        /// </summary>
        [DataMember(Name="ScheduleB", EmitDefaultValue=false)]
        public ProductScheduleB ScheduleB { get; set; }
        /// <summary>
        /// Required for Canada
        /// </summary>
        /// <value>Required for Canada</value>
        [DataMember(Name="ExportType", EmitDefaultValue=false)]
        public string ExportType { get; set; }
        /// <summary>
        /// Condition for US &gt;&gt; Used only for SED partial or complete lines within a commodity item
        /// </summary>
        /// <value>Condition for US &gt;&gt; Used only for SED partial or complete lines within a commodity item</value>
        [DataMember(Name="SEDTotalValue", EmitDefaultValue=false)]
        public string SEDTotalValue { get; set; }
        /// <summary>
        /// Gets or Sets ExcludeFromForm
        /// </summary>
        [DataMember(Name="ExcludeFromForm", EmitDefaultValue=false)]
        public ProductExcludeFromForm ExcludeFromForm { get; set; }
        /// <summary>
        /// Gets or Sets PackingListInfo
        /// </summary>
        [DataMember(Name="PackingListInfo", EmitDefaultValue=false)]
        public ProductPackingListInfo PackingListInfo { get; set; }
        /// <summary>
        /// Gets or Sets EEIInformation
        /// </summary>
        [DataMember(Name="EEIInformation", EmitDefaultValue=false)]
        public ProductEEIInformation EEIInformation { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Nested models are appended through their own ToString. A List shows as its type
            // name, not its items, and null fields print as empty after the label.
            var sb = new StringBuilder();
            sb.Append("class InternationalFormsProduct {\n");
            sb.Append("  Description: ").Append(Description).Append("\n");
            sb.Append("  Unit: ").Append(Unit).Append("\n");
            sb.Append("  CommodityCode: ").Append(CommodityCode).Append("\n");
            sb.Append("  PartNumber: ").Append(PartNumber).Append("\n");
            sb.Append("  OriginCountryCode: ").Append(OriginCountryCode).Append("\n");
            sb.Append("  JointProductionIndicator: ").Append(JointProductionIndicator).Append("\n");
            sb.Append("  NetCostCode: ").Append(NetCostCode).Append("\n");
            sb.Append("  NetCostDateRange: ").Append(NetCostDateRange).Append("\n");
            sb.Append("  PreferenceCriteria: ").Append(PreferenceCriteria).Append("\n");
            sb.Append("  ProducerInfo: ").Append(ProducerInfo).Append("\n");
            sb.Append("  MarksAndNumbers: ").Append(MarksAndNumbers).Append("\n");
            sb.Append("  NumberOfPackagesPerCommodity: ").Append(NumberOfPackagesPerCommodity).Append("\n");
            sb.Append("  ProductWeight: ").Append(ProductWeight).Append("\n");
            sb.Append("  VehicleID: ").Append(VehicleID).Append("\n");
            sb.Append("  ScheduleB: ").Append(ScheduleB).Append("\n");
            sb.Append("  ExportType: ").Append(ExportType).Append("\n");
            sb.Append("  SEDTotalValue: ").Append(SEDTotalValue).Append("\n");
            sb.Append("  ExcludeFromForm: ").Append(ExcludeFromForm).Append("\n");
            sb.Append("  PackingListInfo: ").Append(PackingListInfo).Append("\n");
            sb.Append("  EEIInformation: ").Append(EEIInformation).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Serialises with indentation. Null members are skipped because of EmitDefaultValue
            // false, so the output holds only the fields that are set.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null input or one of another type becomes null through the "as" cast, so this
            // returns false for it.
            return this.Equals(input as InternationalFormsProduct);
        }

        /// <summary>
        /// Returns true if InternationalFormsProduct instances are equal
        /// </summary>
        /// <param name="input">Instance of InternationalFormsProduct to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(InternationalFormsProduct input)
        {
            // This instance is never null here, so a null input always compares unequal.
            if (input == null)
                return false;

            // Each field matches when both sides are null, or when both are non-null and equal. ==
            // on strings compares content; on the nested model types it holds for the same
            // reference, and otherwise their Equals decides. Description is compared item by item
            // and in order, so the lists [A, B] and [B, A] differ.
            return 
                (
                    this.Description == input.Description ||
                    this.Description != null &&
                    input.Description != null &&
                    this.Description.SequenceEqual(input.Description)
                ) && 
                (
                    this.Unit == input.Unit ||
                    (this.Unit != null &&
                    this.Unit.Equals(input.Unit))
                ) && 
                (
                    this.CommodityCode == input.CommodityCode ||
                    (this.CommodityCode != null &&
                    this.CommodityCode.Equals(input.CommodityCode))
                ) && 
                (
                    this.PartNumber == input.PartNumber ||
                    (this.PartNumber != null &&
                    this.PartNumber.Equals(input.PartNumber))
                ) && 
                (
                    this.OriginCountryCode == input.OriginCountryCode ||
                    (this.OriginCountryCode != null &&
                    this.OriginCountryCode.Equals(input.OriginCountryCode))
                ) && 
                (
                    this.JointProductionIndicator == input.JointProductionIndicator ||
                    (this.JointProductionIndicator != null &&
                    this.JointProductionIndicator.Equals(input.JointProductionIndicator))
                ) && 
                (
                    this.NetCostCode == input.NetCostCode ||
                    (this.NetCostCode != null &&
                    this.NetCostCode.Equals(input.NetCostCode))
                ) && 
                (
                    this.NetCostDateRange == input.NetCostDateRange ||
                    (this.NetCostDateRange != null &&
                    this.NetCostDateRange.Equals(input.NetCostDateRange))
                ) && 
                (
                    this.PreferenceCriteria == input.PreferenceCriteria ||
                    (this.PreferenceCriteria != null &&
                    this.PreferenceCriteria.Equals(input.PreferenceCriteria))
                ) && 
                (
                    this.ProducerInfo == input.ProducerInfo ||
                    (this.ProducerInfo != null &&
                    this.ProducerInfo.Equals(input.ProducerInfo))
                ) && 
                (
                    this.MarksAndNumbers == input.MarksAndNumbers ||
                    (this.MarksAndNumbers != null &&
                    this.MarksAndNumbers.Equals(input.MarksAndNumbers))
                ) && 
                (
                    this.NumberOfPackagesPerCommodity == input.NumberOfPackagesPerCommodity ||
                    (this.NumberOfPackagesPerCommodity != null &&
                    this.NumberOfPackagesPerCommodity.Equals(input.NumberOfPackagesPerCommodity))
                ) && 
                (
                    this.ProductWeight == input.ProductWeight ||
                    (this.ProductWeight != null &&
                    this.ProductWeight.Equals(input.ProductWeight))
                ) && 
                (
                    this.VehicleID == input.VehicleID ||
                    (this.VehicleID != null &&
                    this.VehicleID.Equals(input.VehicleID))
                ) && 
                (
                    this.ScheduleB == input.ScheduleB ||
                    (this.ScheduleB != null &&
                    this.ScheduleB.Equals(input.ScheduleB))
                ) && 
                (
                    this.ExportType == input.ExportType ||
                    (this.ExportType != null &&
                    this.ExportType.Equals(input.ExportType))
                ) && 
                (
                    this.SEDTotalValue == input.SEDTotalValue ||
                    (this.SEDTotalValue != null &&
                    this.SEDTotalValue.Equals(input.SEDTotalValue))
                ) && 
                (
                    this.ExcludeFromForm == input.ExcludeFromForm ||
                    (this.ExcludeFromForm != null &&
                    this.ExcludeFromForm.Equals(input.ExcludeFromForm))
                ) && 
                (
                    this.PackingListInfo == input.PackingListInfo ||
                    (this.PackingListInfo != null &&
                    this.PackingListInfo.Equals(input.PackingListInfo))
                ) && 
                (
                    this.EEIInformation == input.EEIInformation ||
                    (this.EEIInformation != null &&
                    this.EEIInformation.Equals(input.EEIInformation))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The hash starts at 41 and folds in each non-null field as hash * 59 + fieldHash.
            // Null fields are skipped, so an object with every field null hashes to 41. With one
            // field whose hash is 7 the result is 41 * 59 + 7 = 2426.
            int hashCode = 41;
            // Description adds the hash of the List object, not a hash of its items.
            if (this.Description != null)
                hashCode = hashCode * 59 + this.Description.GetHashCode();
            if (this.Unit != null)
                hashCode = hashCode * 59 + this.Unit.GetHashCode();
            if (this.CommodityCode != null)
                hashCode = hashCode * 59 + this.CommodityCode.GetHashCode();
            if (this.PartNumber != null)
                hashCode = hashCode * 59 + this.PartNumber.GetHashCode();
            if (this.OriginCountryCode != null)
                hashCode = hashCode * 59 + this.OriginCountryCode.GetHashCode();
            if (this.JointProductionIndicator != null)
                hashCode = hashCode * 59 + this.JointProductionIndicator.GetHashCode();
            if (this.NetCostCode != null)
                hashCode = hashCode * 59 + this.NetCostCode.GetHashCode();
            if (this.NetCostDateRange != null)
                hashCode = hashCode * 59 + this.NetCostDateRange.GetHashCode();
            if (this.PreferenceCriteria != null)
                hashCode = hashCode * 59 + this.PreferenceCriteria.GetHashCode();
            if (this.ProducerInfo != null)
                hashCode = hashCode * 59 + this.ProducerInfo.GetHashCode();
            if (this.MarksAndNumbers != null)
                hashCode = hashCode * 59 + this.MarksAndNumbers.GetHashCode();
            if (this.NumberOfPackagesPerCommodity != null)
                hashCode = hashCode * 59 + this.NumberOfPackagesPerCommodity.GetHashCode();
            if (this.ProductWeight != null)
                hashCode = hashCode * 59 + this.ProductWeight.GetHashCode();
            if (this.VehicleID != null)
                hashCode = hashCode * 59 + this.VehicleID.GetHashCode();
            if (this.ScheduleB != null)
                hashCode = hashCode * 59 + this.ScheduleB.GetHashCode();
            if (this.ExportType != null)
                hashCode = hashCode * 59 + this.ExportType.GetHashCode();
            if (this.SEDTotalValue != null)
                hashCode = hashCode * 59 + this.SEDTotalValue.GetHashCode();
            if (this.ExcludeFromForm != null)
                hashCode = hashCode * 59 + this.ExcludeFromForm.GetHashCode();
            if (this.PackingListInfo != null)
                hashCode = hashCode * 59 + this.PackingListInfo.GetHashCode();
            if (this.EEIInformation != null)
                hashCode = hashCode * 59 + this.EEIInformation.GetHashCode();
            // The arithmetic is unchecked by default in C#, so a large sum wraps around instead of
            // throwing.
            return hashCode;
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Yields no results, so validation through IValidatableObject always passes for this
            // type.
            yield break;
        }
    }
}

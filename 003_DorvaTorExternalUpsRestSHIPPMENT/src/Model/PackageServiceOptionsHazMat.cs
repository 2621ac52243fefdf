using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;


namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{ 
    /// <summary>
    /// Specify the attributes of the haz mat service.
    /// </summary>
    [DataContract]
    public class PackageServiceOptionsHazMat :  IEquatable<PackageServiceOptionsHazMat>, IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="PackageServiceOptionsHazMat" /> class.
        /// </summary>
        /// <param name="packagingTypeQuantity">Indicates the level of regulations:   iefP - ADR   56 - Code of Federal Regulations – 49 CFR   ICA - IATA.</param>
        /// <param name="recordIdentifier1">Record ID or internal accounting code that describes a hazardous material. The exact Record ID may be different than the printed shipping paper..</param>
        /// <param name="recordIdentifier2">Record ID or internal accounting code that describes a hazardous material. The exact Record ID may be different than the printed shipping paper..</param>
        /// <param name="recordIdentifier3">Record ID or internal accounting code that describes a hazardous material. The exact Record ID may be different than the printed shipping paper..</param>
        /// <param name="subRiskClass">SubRiskClass.</param>
        /// <param name="aDRItemNumber">Reference number/tracking number assigned to the materials for its Chemical Report Write..</param>
        /// <param name="aDRPackingGroupLetter">ADRPackingGroupLetter.</param>
        /// <param name="technicalName">The name of the Hazardous Product.</param>
        /// <param name="hazardLabelRequired">See table 3 material number 1 The DOT labeling system is designed to provide quick identification of the general hazards associated with hazardous materials. Label requirements are based on the class and type of the material..</param>
        /// <param name="classDivisionNumber">Non Dangerous Goods|Materials that do not meet the definitions of any of the hazard classes. Examples include dry ice, magnetized materials, life saving appliances, seatbelts, internal combustion engines, and other miscellaneous materials. 1.1 Explosive with a MASS EXPLOSION HAZARD. 1.2 Explosive with a SECONDARY PROJECTION HAZARD. 1.3 Explosives with a MINOR BLAST HAZARD. 1.4 Explosives with no significant blast hazard 1.4B Examples of 1.4B 1.4C Examples of 1.4C Examples of 1.4G 2.1 Flammable gas 2.2 Gases – nonflammable/nonpoisonous 2.3 Poisonous (toxic) gas 3 Flammable and Combustible Liquids 4.1 Flammable Solids 4.2 Substances that May Present a Spontaneous Combustion Hazard 4.3 Dangerous When Wet 5.1 Oxidizing Substances 5.2 Organic Peroxides 6.1 Poisonous/Toxic materials 6.2 Infectious Substances 7 A radioactive material is a Class 7 material when its package weighs more than one pound or if any package weighs less than one pound and the total transport index within the unit exceeds 50, or the total transport index for a consolidated package exceeds 50. Radioactive materials are those materials with an activity greater than 70 Becquerels per gram..</param>
        /// <param name="referenceNumber">Reference Number of this Hazardous Material Package. Exact format to be determined by UPS..</param>
        /// <param name="quantity">Net quantity in this hazardous material package..</param>
        /// <param name="uOM">Unit of Measure for the Hazardous Material. :  KGS, LBS..</param>
        /// <param name="packagingType">Matches the required container text on the shippers’ certification document (paper or electronic) which accompanies all hazardous material shipments. This is not the same as the packaging code shown on regulatory paper work, which is for the inbox pack..</param>
        /// <param name="iDNumber">ID Number of the Hazardous Material Package..</param>
        /// <param name="properShippingName">Shipping Name of Hazardous Material — for example: Gasoline Tips/Access: The Proper Shipping Name (PSN) must match the PSN shown on regulatory paper work and/or the shipper’s certification in both spelling and case. In the instance of chemicals or commodities that are shipping within regulating verbiage, UPS host does not test. ** If the chemical or commodity is available at the time of the shipment (I.E. Not a mixed pallet), we do Constrictable on Claim investigation to ensure the PSN matches the PSN shown on regulatory paperwork and/or the shipper’s certification. When a proper shipping name is required for one mode of transportation but not another, the Proper Shipping Name element can be populated as “N/A” to ensure the package is still shipped. **. true</param>
        /// <param name="additionalDescription">Additional Description...</param>
        /// <param name="packagingGroupType">Indicates the degree of hazard of the material for text shown on regulatory paper work..</param>
        /// <param name="packagingInstructionCode">Packaging instruction code required for Hazardous Materials. :  Empty – If left empty, UPS will determine the Packing Instruction Code.  “P001 – P902 – If a carrier negotiates the ability to specify an instruction code and provides worldship valid instruction codes, these packaging instruction codes shall be passed to UPS.”.</param>
        /// <param name="emergencyPhone">Emergency phone number.</param>
        /// <param name="emergencyContact">Emergency contact.</param>
        /// <param name="reportableQuantity">Indicates if the total amount of the Hazardous material has exceeded the federal reportable quantity.  :  true - exceeds quantity limit  false - default no quantity :.</param>
        /// <param name="regulationSet">Code that represents the Hazardous Materials Regulation. :  01 - 07. 01 - Canada TDG 02 - Mexico SCT 03 - UN 04 - IATA 05 - ADR 06 - CFR 07 - Global indicates that the package should be considered part of the global inventory..</param>
        /// <param name="transportationMode">Indicates the mode of transportation.  :  A - Air  G - Ground  O - Overweight ground  Q - Quantity limitation on ground.</param>
        /// <param name="commodityRegulatedLevelCode">Provides insight if the dangerous goods item is to be considered a limited quantity, excepted quantity or other special provisions.  Codes as defined in Zebra Label Guide are to be used with default being &#x60;002 – Regular&#x60;  :  001 – 005, 027, 028, 100-110.  001 – Special Provisions (49 CFR – 172.102).  002 – Regular.  003 – Limited quantity.  004 – Excepted quantity.  005 – ORM-D (Other Regulated Materials – Domestic).  006 – Consumer Commodity (remained for now – unchanged string value applies for now).  027 - Other Regulated Material (OTHER RES MATERIAL)  028 - Other Regulated Material (OTHER RES MATERIAL).  060- Instructions for tanks only for import into Canada.  100 - Transport Canada Special Provisions.  101 – TRANS B1 Special Provision B1 – Transport Canada.  102 – TRANS B2 Special Provision B2 – Transport Canada.  103 – TRANS B3 Special Provision B3 – Transport Canada.  104 – TRANS B4 Special Provision B4 – Transport Canada.  105 – TRANS B5 Special Provision B5 – Transport Canada.  106 – TRANS B6 Special Provision B6 – Transport Canada.  107 – TRANS B7 Special Provision B7 – Transport Canada.  108 – TRANS B8 Special Provision B8 – Transport Canada.  109 – TRANS B9 Special Provision B9 – Transport Canada.  110 – TRANS B10 Special Provision B10 – Transport Canada..</param>
        /// <param name="transportCategory">Numerical designation assigned by DOT to quantify risk of material.  I.e. Lithium Batteries – risk of fire hazard.  Parm can only be sent when DG/HazMat item “is regulated” or the package group type is RQ and the PSN is within the table.  :  0, 1, 2, 3, 4 or null.</param>
        /// <param name="tunnelRestrictionCode">Used to determine in what kind of tunnel the package should not pass through. :  A, B, C, D, E or null.</param>
        /// <param name="chemicalRecordIdentifier">Used for Canada’s reporting of specific chemicals.  Per GTT standards, reporting of Canada TDG numbers is no longer used on dry ice claim investigation chemical reports (MySCR).  Parm can only be sent when DG/HazMat item “is regulated”.</param>
        /// <param name="localTechnicalName">Local Technical Name.</param>
        /// <param name="localProperShippingName">Local Proper Shipping Name.</param>

        public PackageServiceOptionsHazMat(string packagingTypeQuantity = default(string), string recordIdentifier1 = default(string), string recordIdentifier2 = default(string), string recordIdentifier3 = default(string), string subRiskClass = default(string), string aDRItemNumber = default(string), string aDRPackingGroupLetter = default(string), string technicalName = default(string), string hazardLabelRequired = default(string), string classDivisionNumber = default(string), string referenceNumber = default(string), string quantity = default(string), string uOM = default(string), string packagingType = default(string), string iDNumber = default(string), string properShippingName = default(string), string additionalDescription = default(string), string packagingGroupType = default(string), string packagingInstructionCode = default(string), string emergencyPhone = default(string), string emergencyContact = default(string), string reportableQuantity = default(string), string regulationSet = default(string), string transportationMode = default(string), string commodityRegulatedLevelCode = default(string), string transportCategory = default(string), string tunnelRestrictionCode = default(string), string chemicalRecordIdentifier = default(string), string localTechnicalName = default(string), string localProperShippingName = default(string))
        {
            // to ensure "properShippingName" is required (not null)
            if (properShippingName == null) {
                // The three required checks run in this order, so the first null among
                // properShippingName, regulationSet and transportationMode decides the message.
                // Only null is refused; "N/A" or an empty string passes.
                throw new InvalidDataException("properShippingName is a required property for PackageServiceOptionsHazMat and cannot be null");
            } else {
                // This is the only place ProperShippingName is set in the constructor, so it is
                // absent from the optional assignments below.
                this.ProperShippingName = properShippingName;
            }
            // to ensure "regulationSet" is required (not null)
            if (regulationSet == null) {
                // This is a string code, unlike any typed value, so unrecognised values are stored
                // without complaint.
                throw new InvalidDataException("regulationSet is a required property for PackageServiceOptionsHazMat and cannot be null");
            } else {
                // Json.NET building this type from JSON goes through this constructor, so a
                // missing required key fails here too.
                this.RegulationSet = regulationSet;
            }
            // to ensure "transportationMode" is required (not null)
            if (transportationMode == null) {
                // Any string passes, not only the listed mode letters.
                throw new InvalidDataException("transportationMode is a required property for PackageServiceOptionsHazMat and cannot be null");
            } else {
                // The setters stay public, so all three required properties can still be set to
                // null after construction.
                this.TransportationMode = transportationMode;
            }
            // Every property from here on is optional: null is stored as is and later omitted from
            // the JSON.
            this.PackagingTypeQuantity = packagingTypeQuantity;
            // The three record identifiers are independent fields; nothing here requires them to
            // be filled in order.
            this.RecordIdentifier1 = recordIdentifier1;
            this.RecordIdentifier2 = recordIdentifier2;
            this.RecordIdentifier3 = recordIdentifier3;
            this.SubRiskClass = subRiskClass;
            // The DataMember name for this property begins in lower case ("aDRItemNumber"), so the
            // JSON key differs in case from the property name.
            this.ADRItemNumber = aDRItemNumber;
            // This one is also serialised under a lower-case-first key, "aDRPackingGroupLetter".
            this.ADRPackingGroupLetter = aDRPackingGroupLetter;
            this.TechnicalName = technicalName;
            this.HazardLabelRequired = hazardLabelRequired;
            this.ClassDivisionNumber = classDivisionNumber;
            this.ReferenceNumber = referenceNumber;
            // Quantity is kept as text and never parsed, so no numeric range or unit check happens
            // here.
            this.Quantity = quantity;
            // The unit is not checked against the listed values.
            this.UOM = uOM;
            this.PackagingType = packagingType;
            this.IDNumber = iDNumber;
            this.AdditionalDescription = additionalDescription;
            this.PackagingGroupType = packagingGroupType;
            this.PackagingInstructionCode = packagingInstructionCode;
            this.EmergencyPhone = emergencyPhone;
            this.EmergencyContact = emergencyContact;
            // This holds text rather than a bool, so "true"/"false" pass through as written, and
            // so does any other value.
            this.ReportableQuantity = reportableQuantity;
            // No default is filled in here: when null, the key is simply left out of the JSON.
            this.CommodityRegulatedLevelCode = commodityRegulatedLevelCode;
            // Only a null value leaves the key out; any other text, inside or outside the listed
            // categories, is sent.
            this.TransportCategory = transportCategory;
            // Like the other optional strings, an empty string is stored and serialised, unlike
            // null.
            this.TunnelRestrictionCode = tunnelRestrictionCode;
            this.ChemicalRecordIdentifier = chemicalRecordIdentifier;
            this.LocalTechnicalName = localTechnicalName;
            // Parameters map one to one to properties. Adding a property means updating the
            // constructor, ToString, Equals and GetHashCode together.
            this.LocalProperShippingName = localProperShippingName;
        }
        
        /// <summary>
        /// Indicates the level of regulations:   iefP - ADR   56 - Code of Federal Regulations – 49 CFR   ICA - IATA
        /// </summary>
        /// <value>Indicates the level of regulations:   iefP - ADR   56 - Code of Federal Regulations – 49 CFR   ICA - IATA</value>
        [DataMember(Name="PackagingTypeQuantity", EmitDefaultValue=false)]
        public string PackagingTypeQuantity { get; set; }

        /// <summary>
        /// Record ID or internal accounting code that describes a hazardous material. The exact Record ID may be different than the printed shipping paper.
        /// </summary>
        /// <value>Record ID or internal accounting code that describes a hazardous material. The exact Record ID may be different than the printed shipping paper.</value>
        [DataMember(Name="RecordIdentifier1", EmitDefaultValue=false)]
        public string RecordIdentifier1 { get; set; }

        /// <summary>
        /// Record ID or internal accounting code that describes a hazardous material. The exact Record ID may be different than the printed shipping paper.
        /// </summary>
        /// <value>Record ID or internal accounting code that describes a hazardous material. The exact Record ID may be different than the printed shipping paper.</value>
        [DataMember(Name="RecordIdentifier2", EmitDefaultValue=false)]
        public string RecordIdentifier2 { get; set; }

        /// <summary>
        /// Record ID or internal accounting code that describes a hazardous material. The exact Record ID may be different than the printed shipping paper.
        /// </summary>
        /// <value>Record ID or internal accounting code that describes a hazardous material. The exact Record ID may be different than the printed shipping paper.</value>
        [DataMember(Name="RecordIdentifier3", EmitDefaultValue=false)]
        public string RecordIdentifier3 { get; set; }

        /// <summary>
        /// The elements of Subriskclass
        /// </summary>
        /// <value>The elements of Subriskclass</value>
        [DataMember(Name="SubRiskClass", EmitDefaultValue=false)]
        public string SubRiskClass { get; set; }

        /// <summary>
        /// Reference number/tracking number assigned to the materials for its Chemical Report Write.
        /// </summary>
        /// <value>Reference number/tracking number assigned to the materials for its Chemical Report Write.</value>
        [DataMember(Name="aDRItemNumber", EmitDefaultValue=false)]
        public string ADRItemNumber { get; set; }

        /// <summary>
        /// The elements of adrpackinggroupletter
        /// </summary>
        /// <value>The elements of adrpackinggroupletter</value>
        [DataMember(Name="aDRPackingGroupLetter", EmitDefaultValue=false)]
        public string ADRPackingGroupLetter { get; set; }

        /// <summary>
        /// The name of the Hazardous Product
        /// </summary>
        /// <value>The name of the Hazardous Product</value>
        [DataMember(Name="TechnicalName", EmitDefaultValue=false)]
        public string TechnicalName { get; set; }

        /// <summary>
        /// See table 3 material number 1 The DOT labeling system is designed to provide quick identification of the general hazards associated with hazardous materials. Label requirements are based on the class and type of the material.
        /// </summary>
        /// <value>See table 3 material number 1 The DOT labeling system is designed to provide quick identification of the general hazards associated with hazardous materials. Label requirements are based on the class and type of the material.</value>
        [DataMember(Name="HazardLabelRequired", EmitDefaultValue=false)]
        public string HazardLabelRequired { get; set; }

        /// <summary>
        /// Non Dangerous Goods|Materials that do not meet the definitions of any of the hazard classes. Examples include dry ice, magnetized materials, life saving appliances, seatbelts, internal combustion engines, and other miscellaneous materials. 1.1 Explosive with a MASS EXPLOSION HAZARD. 1.2 Explosive with a SECONDARY PROJECTION HAZARD. 1.3 Explosives with a MINOR BLAST HAZARD. 1.4 Explosives with no significant blast hazard 1.4B Examples of 1.4B 1.4C Examples of 1.4C Examples of 1.4G 2.1 Flammable gas 2.2 Gases – nonflammable/nonpoisonous 2.3 Poisonous (toxic) gas 3 Flammable and Combustible Liquids 4.1 Flammable Solids 4.2 Substances that May Present a Spontaneous Combustion Hazard 4.3 Dangerous When Wet 5.1 Oxidizing Substances 5.2 Organic Peroxides 6.1 Poisonous/Toxic materials 6.2 Infectious Substances 7 A radioactive material is a Class 7 material when its package weighs more than one pound or if any package weighs less than one pound and the total transport index within the unit exceeds 50, or the total transport index for a consolidated package exceeds 50. Radioactive materials are those materials with an activity greater than 70 Becquerels per gram.
        /// </summary>
        /// <value>Non Dangerous Goods|Materials that do not meet the definitions of any of the hazard classes. Examples include dry ice, magnetized materials, life saving appliances, seatbelts, internal combustion engines, and other miscellaneous materials. 1.1 Explosive with a MASS EXPLOSION HAZARD. 1.2 Explosive with a SECONDARY PROJECTION HAZARD. 1.3 Explosives with a MINOR BLAST HAZARD. 1.4 Explosives with no significant blast hazard 1.4B Examples of 1.4B 1.4C Examples of 1.4C Examples of 1.4G 2.1 Flammable gas 2.2 Gases – nonflammable/nonpoisonous 2.3 Poisonous (toxic) gas 3 Flammable and Combustible Liquids 4.1 Flammable Solids 4.2 Substances that May Present a Spontaneous Combustion Hazard 4.3 Dangerous When Wet 5.1 Oxidizing Substances 5.2 Organic Peroxides 6.1 Poisonous/Toxic materials 6.2 Infectious Substances 7 A radioactive material is a Class 7 material when its package weighs more than one pound or if any package weighs less than one pound and the total transport index within the unit exceeds 50, or the total transport index for a consolidated package exceeds 50. Radioactive materials are those materials with an activity greater than 70 Becquerels per gram.</value>
        [DataMember(Name="ClassDivisionNumber", EmitDefaultValue=false)]
        public string ClassDivisionNumber { get; set; }

        /// <summary>
        /// Reference Number of this Hazardous Material Package. Exact format to be determined by UPS.
        /// </summary>
        /// <value>Reference Number of this Hazardous Material Package. Exact format to be determined by UPS.</value>
        [DataMember(Name="ReferenceNumber", EmitDefaultValue=false)]
        public string ReferenceNumber { get; set; }

        /// <summary>
        /// Net quantity in this hazardous material package.
        /// </summary>
        /// <value>Net quantity in this hazardous material package.</value>
        [DataMember(Name="Quantity", EmitDefaultValue=false)]
        public string Quantity { get; set; }

        /// <summary>
        /// Unit of Measure for the Hazardous Material. :  KGS, LBS.
        /// </summary>
        /// <value>Unit of Measure for the Hazardous Material. :  KGS, LBS.</value>
        [DataMember(Name="UOM", EmitDefaultValue=false)]
        public string UOM { get; set; }

        /// <summary>
        /// Matches the required container text on the shippers’ certification document (paper or electronic) which accompanies all hazardous material shipments. This is not the same as the packaging code shown on regulatory paper work, which is for the inbox pack.
        /// </summary>
        /// <value>Matches the required container text on the shippers’ certification document (paper or electronic) which accompanies all hazardous material shipments. This is not the same as the packaging code shown on regulatory paper work, which is for the inbox pack.</value>
        [DataMember(Name="PackagingType", EmitDefaultValue=false)]
        public string PackagingType { get; set; }

        /// <summary>
        /// ID Number of the Hazardous Material Package.
        /// </summary>
        /// <value>ID Number of the Hazardous Material Package.</value>
        [DataMember(Name="IDNumber", EmitDefaultValue=false)]
        public string IDNumber { get; set; }

        /// <summary>
        /// Shipping Name of Hazardous Material — for example: Gasoline Tips/Access: The Proper Shipping Name (PSN) must match the PSN shown on regulatory paper work and/or the shipper’s certification in both spelling and case. In the instance of chemicals or commodities that are shipping within regulating verbiage, UPS host does not test. ** If the chemical or commodity is available at the time of the shipment (I.E. Not a mixed pallet), we do Constrictable on Claim investigation to ensure the PSN matches the PSN shown on regulatory paperwork and/or the shipper’s certification. When a proper shipping name is required for one mode of transportation but not another, the Proper Shipping Name element can be populated as “N/A” to ensure the package is still shipped. **
        /// </summary>
        /// <value>Shipping Name of Hazardous Material — for example: Gasoline Tips/Access: The Proper Shipping Name (PSN) must match the PSN shown on regulatory paper work and/or the shipper’s certification in both spelling and case. In the instance of chemicals or commodities that are shipping within regulating verbiage, UPS host does not test. ** If the chemical or commodity is available at the time of the shipment (I.E. Not a mixed pallet), we do Constrictable on Claim investigation to ensure the PSN matches the PSN shown on regulatory paperwork and/or the shipper’s certification. When a proper shipping name is required for one mode of transportation but not another, the Proper Shipping Name element can be populated as “N/A” to ensure the package is still shipped. **</value>
        [DataMember(Name="ProperShippingName", EmitDefaultValue=false)]
        public string ProperShippingName { get; set; }

        /// <summary>
        /// Additional Description
        /// </summary>
        /// <value>Additional Description</value>
        [DataMember(Name="AdditionalDescription", EmitDefaultValue=false)]
        public string AdditionalDescription { get; set; }

        /// <summary>
        /// Indicates the degree of hazard of the material for text shown on regulatory paper work.
        /// </summary>
        /// <value>Indicates the degree of hazard of the material for text shown on regulatory paper work.</value>
        [DataMember(Name="PackagingGroupType", EmitDefaultValue=false)]
        public string PackagingGroupType { get; set; }

        /// <summary>
        /// Packaging instruction code required for Hazardous Materials. :  Empty – If left empty, UPS will determine the Packing Instruction Code.  “P001 – P902 – If a carrier negotiates the ability to specify an instruction code and provides worldship valid instruction codes, these packaging instruction codes shall be passed to UPS.”
        /// </summary>
        /// <value>Packaging instruction code required for Hazardous Materials. :  Empty – If left empty, UPS will determine the Packing Instruction Code.  “P001 – P902 – If a carrier negotiates the ability to specify an instruction code and provides worldship valid instruction codes, these packaging instruction codes shall be passed to UPS.”</value>
        [DataMember(Name="PackagingInstructionCode", EmitDefaultValue=false)]
        public string PackagingInstructionCode { get; set; }

        /// <summary>
        /// Emergency phone number
        /// </summary>
        /// <value>Emergency phone number</value>
        [DataMember(Name="EmergencyPhone", EmitDefaultValue=false)]
        public string EmergencyPhone { get; set; }

        /// <summary>
        /// Emergency contact
        /// </summary>
        /// <value>Emergency contact</value>
        [DataMember(Name="EmergencyContact", EmitDefaultValue=false)]
        public string EmergencyContact { get; set; }

        /// <summary>
        /// Indicates if the total amount of the Hazardous material has exceeded the federal reportable quantity.  :  true - exceeds quantity limit  false - default no quantity :
        /// </summary>
        /// <value>Indicates if the total amount of the Hazardous material has exceeded the federal reportable quantity.  :  true - exceeds quantity limit  false - default no quantity :</value>
        [DataMember(Name="ReportableQuantity", EmitDefaultValue=false)]
        public string ReportableQuantity { get; set; }

        /// <summary>
        /// Code that represents the Hazardous Materials Regulation. :  01 - 07. 01 - Canada TDG 02 - Mexico SCT 03 - UN 04 - IATA 05 - ADR 06 - CFR 07 - Global indicates that the package should be considered part of the global inventory.
        /// </summary>
        /// <value>Code that represents the Hazardous Materials Regulation. :  01 - 07. 01 - Canada TDG 02 - Mexico SCT 03 - UN 04 - IATA 05 - ADR 06 - CFR 07 - Global indicates that the package should be considered part of the global inventory.</value>
        [DataMember(Name="RegulationSet", EmitDefaultValue=false)]
        public string RegulationSet { get; set; }

        /// <summary>
        /// Indicates the mode of transportation.  :  A - Air  G - Ground  O - Overweight ground  Q - Quantity limitation on ground
        /// </summary>
        /// <value>Indicates the mode of transportation.  :  A - Air  G - Ground  O - Overweight ground  Q - Quantity limitation on ground</value>
        [DataMember(Name="TransportationMode", EmitDefaultValue=false)]
        public string TransportationMode { get; set; }

        /// <summary>
        /// Provides insight if the dangerous goods item is to be considered a limited quantity, excepted quantity or other special provisions.  Codes as defined in Zebra Label Guide are to be used with default being &#x60;002 – Regular&#x60;  :  001 – 005, 027, 028, 100-110.  001 – Special Provisions (49 CFR – 172.102).  002 – Regular.  003 – Limited quantity.  004 – Excepted quantity.  005 – ORM-D (Other Regulated Materials – Domestic).  006 – Consumer Commodity (remained for now – unchanged string value applies for now).  027 - Other Regulated Material (OTHER RES MATERIAL)  028 - Other Regulated Material (OTHER RES MATERIAL).  060- Instructions for tanks only for import into Canada.  100 - Transport Canada Special Provisions.  101 – TRANS B1 Special Provision B1 – Transport Canada.  102 – TRANS B2 Special Provision B2 – Transport Canada.  103 – TRANS B3 Special Provision B3 – Transport Canada.  104 – TRANS B4 Special Provision B4 – Transport Canada.  105 – TRANS B5 Special Provision B5 – Transport Canada.  106 – TRANS B6 Special Provision B6 – Transport Canada.  107 – TRANS B7 Special Provision B7 – Transport Canada.  108 – TRANS B8 Special Provision B8 – Transport Canada.  109 – TRANS B9 Special Provision B9 – Transport Canada.  110 – TRANS B10 Special Provision B10 – Transport Canada.
        /// </summary>
        /// <value>Provides insight if the dangerous goods item is to be considered a limited quantity, excepted quantity or other special provisions.  Codes as defined in Zebra Label Guide are to be used with default being &#x60;002 – Regular&#x60;  :  001 – 005, 027, 028, 100-110.  001 – Special Provisions (49 CFR – 172.102).  002 – Regular.  003 – Limited quantity.  004 – Excepted quantity.  005 – ORM-D (Other Regulated Materials – Domestic).  006 – Consumer Commodity (remained for now – unchanged string value applies for now).  027 - Other Regulated Material (OTHER RES MATERIAL)  028 - Other Regulated Material (OTHER RES MATERIAL).  060- Instructions for tanks only for import into Canada.  100 - Transport Canada Special Provisions.  101 – TRANS B1 Special Provision B1 – Transport Canada.  102 – TRANS B2 Special Provision B2 – Transport Canada.  103 – TRANS B3 Special Provision B3 – Transport Canada.  104 – TRANS B4 Special Provision B4 – Transport Canada.  105 – TRANS B5 Special Provision B5 – Transport Canada.  106 – TRANS B6 Special Provision B6 – Transport Canada.  107 – TRANS B7 Special Provision B7 – Transport Canada.  108 – TRANS B8 Special Provision B8 – Transport Canada.  109 – TRANS B9 Special Provision B9 – Transport Canada.  110 – TRANS B10 Special Provision B10 – Transport Canada.</value>
        [DataMember(Name="CommodityRegulatedLevelCode", EmitDefaultValue=false)]
        public string CommodityRegulatedLevelCode { get; set; }

        /// <summary>
        /// Numerical designation assigned by DOT to quantify risk of material.  I.e. Lithium Batteries – risk of fire hazard.  Parm can only be sent when DG/HazMat item “is regulated” or the package group type is RQ and the PSN is within the table.  :  0, 1, 2, 3, 4 or null
        /// </summary>
        /// <value>Numerical designation assigned by DOT to quantify risk of material.  I.e. Lithium Batteries – risk of fire hazard.  Parm can only be sent when DG/HazMat item “is regulated” or the package group type is RQ and the PSN is within the table.  :  0, 1, 2, 3, 4 or null</value>
        [DataMember(Name="TransportCategory", EmitDefaultValue=false)]
        public string TransportCategory { get; set; }

        /// <summary>
        /// Used to determine in what kind of tunnel the package should not pass through. :  A, B, C, D, E or null
        /// </summary>
        /// <value>Used to determine in what kind of tunnel the package should not pass through. :  A, B, C, D, E or null</value>
        [DataMember(Name="TunnelRestrictionCode", EmitDefaultValue=false)]
        public string TunnelRestrictionCode { get; set; }

        /// <summary>
        /// Used for Canada’s reporting of specific chemicals.  Per GTT standards, reporting of Canada TDG numbers is no longer used on dry ice claim investigation chemical reports (MySCR).  Parm can only be sent when DG/HazMat item “is regulated”
        /// </summary>
        /// <value>Used for Canada’s reporting of specific chemicals.  Per GTT standards, reporting of Canada TDG numbers is no longer used on dry ice claim investigation chemical reports (MySCR).  Parm can only be sent when DG/HazMat item “is regulated”</value>
        [DataMember(Name="ChemicalRecordIdentifier", EmitDefaultValue=false)]
        public string ChemicalRecordIdentifier { get; set; }

        /// <summary>
        /// Local Technical Name
        /// </summary>
        /// <value>Local Technical Name</value>
        [DataMember(Name="LocalTechnicalName", EmitDefaultValue=false)]
        public string LocalTechnicalName { get; set; }

        /// <summary>
        /// Local Proper Shipping Name
        /// </summary>
        /// <value>Local Proper Shipping Name</value>
        [DataMember(Name="LocalProperShippingName", EmitDefaultValue=false)]
        public string LocalProperShippingName { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Prints the properties in constructor order; nulls appear as empty values after their
            // labels. The emergency contact and phone are printed too, so this output carries them
            // wherever it is logged.
            var sb = new StringBuilder();
            sb.Append("class PackageServiceOptionsHazMat {\n");
            sb.Append("  PackagingTypeQuantity: ").Append(PackagingTypeQuantity).Append("\n");
            sb.Append("  RecordIdentifier1: ").Append(RecordIdentifier1).Append("\n");
            sb.Append("  RecordIdentifier2: ").Append(RecordIdentifier2).Append("\n");
            sb.Append("  RecordIdentifier3: ").Append(RecordIdentifier3).Append("\n");
            sb.Append("  SubRiskClass: ").Append(SubRiskClass).Append("\n");
            sb.Append("  ADRItemNumber: ").Append(ADRItemNumber).Append("\n");
            sb.Append("  ADRPackingGroupLetter: ").Append(ADRPackingGroupLetter).Append("\n");
            sb.Append("  TechnicalName: ").Append(TechnicalName).Append("\n");
            sb.Append("  HazardLabelRequired: ").Append(HazardLabelRequired).Append("\n");
            sb.Append("  ClassDivisionNumber: ").Append(ClassDivisionNumber).Append("\n");
            sb.Append("  ReferenceNumber: ").Append(ReferenceNumber).Append("\n");
            sb.Append("  Quantity: ").Append(Quantity).Append("\n");
            sb.Append("  UOM: ").Append(UOM).Append("\n");
            sb.Append("  PackagingType: ").Append(PackagingType).Append("\n");
            sb.Append("  IDNumber: ").Append(IDNumber).Append("\n");
            // The required name appears here in the same position as in the parameter list, not
            // first.
            sb.Append("  ProperShippingName: ").Append(ProperShippingName).Append("\n");
            sb.Append("  AdditionalDescription: ").Append(AdditionalDescription).Append("\n");
            sb.Append("  PackagingGroupType: ").Append(PackagingGroupType).Append("\n");
            sb.Append("  PackagingInstructionCode: ").Append(PackagingInstructionCode).Append("\n");
            sb.Append("  EmergencyPhone: ").Append(EmergencyPhone).Append("\n");
            sb.Append("  EmergencyContact: ").Append(EmergencyContact).Append("\n");
            sb.Append("  ReportableQuantity: ").Append(ReportableQuantity).Append("\n");
            sb.Append("  RegulationSet: ").Append(RegulationSet).Append("\n");
            sb.Append("  TransportationMode: ").Append(TransportationMode).Append("\n");
            sb.Append("  CommodityRegulatedLevelCode: ").Append(CommodityRegulatedLevelCode).Append("\n");
            sb.Append("  TransportCategory: ").Append(TransportCategory).Append("\n");
            sb.Append("  TunnelRestrictionCode: ").Append(TunnelRestrictionCode).Append("\n");
            sb.Append("  ChemicalRecordIdentifier: ").Append(ChemicalRecordIdentifier).Append("\n");
            sb.Append("  LocalTechnicalName: ").Append(LocalTechnicalName).Append("\n");
            // Every property needs a line here, or it silently drops out of the printed summary.
            sb.Append("  LocalProperShippingName: ").Append(LocalProperShippingName).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Keys come from the DataMember names, including the two lower-case-first ADR keys.
            // Null properties are omitted; empty strings are written.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="obj">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object obj)
        {
            // Returns false for null and for any object that is not a PackageServiceOptionsHazMat.
            return this.Equals(obj as PackageServiceOptionsHazMat);
        }

        /// <summary>
        /// Returns true if PackageServiceOptionsHazMat instances are equal
        /// </summary>
        /// <param name="other">Instance of PackageServiceOptionsHazMat to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(PackageServiceOptionsHazMat other)
        {
            // Two null values for the same property count as equal in the chain below.
            if (other == null)
                return false;

            // All thirty properties must match, compared ordinally and case-sensitively. The chain
            // stops at the first mismatch, so the order affects only cost, not the result.
            return 
                (
                    this.PackagingTypeQuantity == other.PackagingTypeQuantity ||
                    this.PackagingTypeQuantity != null &&
                    this.PackagingTypeQuantity.Equals(other.PackagingTypeQuantity)
                ) && 
                (
                    this.RecordIdentifier1 == other.RecordIdentifier1 ||
                    this.RecordIdentifier1 != null &&
                    this.RecordIdentifier1.Equals(other.RecordIdentifier1)
                ) && 
                (
                    this.RecordIdentifier2 == other.RecordIdentifier2 ||
                    this.RecordIdentifier2 != null &&
                    this.RecordIdentifier2.Equals(other.RecordIdentifier2)
                ) && 
                (
                    this.RecordIdentifier3 == other.RecordIdentifier3 ||
                    this.RecordIdentifier3 != null &&
                    this.RecordIdentifier3.Equals(other.RecordIdentifier3)
                ) && 
                (
                    this.SubRiskClass == other.SubRiskClass ||
                    this.SubRiskClass != null &&
                    this.SubRiskClass.Equals(other.SubRiskClass)
                ) && 
                (
                    this.ADRItemNumber == other.ADRItemNumber ||
                    this.ADRItemNumber != null &&
                    this.ADRItemNumber.Equals(other.ADRItemNumber)
                ) && 
                (
                    this.ADRPackingGroupLetter == other.ADRPackingGroupLetter ||
                    this.ADRPackingGroupLetter != null &&
                    this.ADRPackingGroupLetter.Equals(other.ADRPackingGroupLetter)
                ) && 
                (
                    this.TechnicalName == other.TechnicalName ||
                    this.TechnicalName != null &&
                    this.TechnicalName.Equals(other.TechnicalName)
                ) && 
                (
                    this.HazardLabelRequired == other.HazardLabelRequired ||
                    this.HazardLabelRequired != null &&
                    this.HazardLabelRequired.Equals(other.HazardLabelRequired)
                ) && 
                (
                    this.ClassDivisionNumber == other.ClassDivisionNumber ||
                    this.ClassDivisionNumber != null &&
                    this.ClassDivisionNumber.Equals(other.ClassDivisionNumber)
                ) && 
                (
                    this.ReferenceNumber == other.ReferenceNumber ||
                    this.ReferenceNumber != null &&
                    this.ReferenceNumber.Equals(other.ReferenceNumber)
                ) && 
                (
                    this.Quantity == other.Quantity ||
                    this.Quantity != null &&
                    this.Quantity.Equals(other.Quantity)
                ) && 
                (
                    this.UOM == other.UOM ||
                    this.UOM != null &&
                    this.UOM.Equals(other.UOM)
                ) && 
                (
                    this.PackagingType == other.PackagingType ||
                    this.PackagingType != null &&
                    this.PackagingType.Equals(other.PackagingType)
                ) && 
                (
                    this.IDNumber == other.IDNumber ||
                    this.IDNumber != null &&
                    this.IDNumber.Equals(other.IDNumber)
                ) && 
                (
                    this.ProperShippingName == other.ProperShippingName ||
                    this.ProperShippingName != null &&
                    this.ProperShippingName.Equals(other.ProperShippingName)
                ) && 
                (
                    this.AdditionalDescription == other.AdditionalDescription ||
                    this.AdditionalDescription != null &&
                    this.AdditionalDescription.Equals(other.AdditionalDescription)
                ) && 
                (
                    this.PackagingGroupType == other.PackagingGroupType ||
                    this.PackagingGroupType != null &&
                    this.PackagingGroupType.Equals(other.PackagingGroupType)
                ) && 
                (
                    this.PackagingInstructionCode == other.PackagingInstructionCode ||
                    this.PackagingInstructionCode != null &&
                    this.PackagingInstructionCode.Equals(other.PackagingInstructionCode)
                ) && 
                (
                    this.EmergencyPhone == other.EmergencyPhone ||
                    this.EmergencyPhone != null &&
                    this.EmergencyPhone.Equals(other.EmergencyPhone)
                ) && 
                (
                    this.EmergencyContact == other.EmergencyContact ||
                    this.EmergencyContact != null &&
                    this.EmergencyContact.Equals(other.EmergencyContact)
                ) && 
                (
                    this.ReportableQuantity == other.ReportableQuantity ||
                    this.ReportableQuantity != null &&
                    this.ReportableQuantity.Equals(other.ReportableQuantity)
                ) && 
                (
                    this.RegulationSet == other.RegulationSet ||
                    this.RegulationSet != null &&
                    this.RegulationSet.Equals(other.RegulationSet)
                ) && 
                (
                    this.TransportationMode == other.TransportationMode ||
                    this.TransportationMode != null &&
                    this.TransportationMode.Equals(other.TransportationMode)
                ) && 
                (
                    this.CommodityRegulatedLevelCode == other.CommodityRegulatedLevelCode ||
                    this.CommodityRegulatedLevelCode != null &&
                    this.CommodityRegulatedLevelCode.Equals(other.CommodityRegulatedLevelCode)
                ) && 
                (
                    this.TransportCategory == other.TransportCategory ||
                    this.TransportCategory != null &&
                    this.TransportCategory.Equals(other.TransportCategory)
                ) && 
                (
                    this.TunnelRestrictionCode == other.TunnelRestrictionCode ||
                    this.TunnelRestrictionCode != null &&
                    this.TunnelRestrictionCode.Equals(other.TunnelRestrictionCode)
                ) && 
                (
                    this.ChemicalRecordIdentifier == other.ChemicalRecordIdentifier ||
                    this.ChemicalRecordIdentifier != null &&
                    this.ChemicalRecordIdentifier.Equals(other.ChemicalRecordIdentifier)
                ) && 
                (
                    this.LocalTechnicalName == other.LocalTechnicalName ||
                    this.LocalTechnicalName != null &&
                    this.LocalTechnicalName.Equals(other.LocalTechnicalName)
                ) && 
                (
                    this.LocalProperShippingName == other.LocalProperShippingName ||
                    this.LocalProperShippingName != null &&
                    this.LocalProperShippingName.Equals(other.LocalProperShippingName)
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Thirty multiplications by 59 overflow int many times over; unchecked makes them
            // wrap.
            unchecked // Overflow is fine, just wrap
            {
                // All-null gives 41. With only the three required fields set, to hashes p, r and
                // t, it is ((2419 + p)*59 + r)*59 + t, wrapped.
                int hash = 41;
                // Suitable nullity checks etc, of course :)
                    if (this.PackagingTypeQuantity != null)
                    hash = hash * 59 + this.PackagingTypeQuantity.GetHashCode();
                    // Each null field is skipped, which keeps objects that Equals treats as equal
                    // at the same hash.
                    if (this.RecordIdentifier1 != null)
                    hash = hash * 59 + this.RecordIdentifier1.GetHashCode();
                    if (this.RecordIdentifier2 != null)
                    hash = hash * 59 + this.RecordIdentifier2.GetHashCode();
                    if (this.RecordIdentifier3 != null)
                    hash = hash * 59 + this.RecordIdentifier3.GetHashCode();
                    if (this.SubRiskClass != null)
                    hash = hash * 59 + this.SubRiskClass.GetHashCode();
                    if (this.ADRItemNumber != null)
                    hash = hash * 59 + this.ADRItemNumber.GetHashCode();
                    if (this.ADRPackingGroupLetter != null)
                    hash = hash * 59 + this.ADRPackingGroupLetter.GetHashCode();
                    if (this.TechnicalName != null)
                    hash = hash * 59 + this.TechnicalName.GetHashCode();
                    if (this.HazardLabelRequired != null)
                    hash = hash * 59 + this.HazardLabelRequired.GetHashCode();
                    if (this.ClassDivisionNumber != null)
                    hash = hash * 59 + this.ClassDivisionNumber.GetHashCode();
                    if (this.ReferenceNumber != null)
                    hash = hash * 59 + this.ReferenceNumber.GetHashCode();
                    if (this.Quantity != null)
                    hash = hash * 59 + this.Quantity.GetHashCode();
                    if (this.UOM != null)
                    hash = hash * 59 + this.UOM.GetHashCode();
                    if (this.PackagingType != null)
                    hash = hash * 59 + this.PackagingType.GetHashCode();
                    if (this.IDNumber != null)
                    hash = hash * 59 + this.IDNumber.GetHashCode();
                    // The required fields are hashed in property order, not first, so reordering
                    // these lines changes every hash value without breaking Equals.
                    if (this.ProperShippingName != null)
                    hash = hash * 59 + this.ProperShippingName.GetHashCode();
                    if (this.AdditionalDescription != null)
                    hash = hash * 59 + this.AdditionalDescription.GetHashCode();
                    if (this.PackagingGroupType != null)
                    hash = hash * 59 + this.PackagingGroupType.GetHashCode();
                    if (this.PackagingInstructionCode != null)
                    hash = hash * 59 + this.PackagingInstructionCode.GetHashCode();
                    if (this.EmergencyPhone != null)
                    hash = hash * 59 + this.EmergencyPhone.GetHashCode();
                    if (this.EmergencyContact != null)
                    hash = hash * 59 + this.EmergencyContact.GetHashCode();
                    if (this.ReportableQuantity != null)
                    hash = hash * 59 + this.ReportableQuantity.GetHashCode();
                    if (this.RegulationSet != null)
                    hash = hash * 59 + this.RegulationSet.GetHashCode();
                    if (this.TransportationMode != null)
                    hash = hash * 59 + this.TransportationMode.GetHashCode();
                    if (this.CommodityRegulatedLevelCode != null)
                    hash = hash * 59 + this.CommodityRegulatedLevelCode.GetHashCode();
                    if (this.TransportCategory != null)
                    hash = hash * 59 + this.TransportCategory.GetHashCode();
                    if (this.TunnelRestrictionCode != null)
                    hash = hash * 59 + this.TunnelRestrictionCode.GetHashCode();
                    if (this.ChemicalRecordIdentifier != null)
                    hash = hash * 59 + this.ChemicalRecordIdentifier.GetHashCode();
                    if (this.LocalTechnicalName != null)
                    hash = hash * 59 + this.LocalTechnicalName.GetHashCode();
                    // A property added to Equals must also be added here, or equal objects could
                    // still hash alike but unequal ones collide more.
                    if (this.LocalProperShippingName != null)
                    hash = hash * 59 + this.LocalProperShippingName.GetHashCode();
                // All properties are mutable, so the hash changes if any of them is changed after
                // the object is stored in a hashed collection.
                return hash;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Yields no results, so validation adds nothing to the constructor's three null
            // checks.
            yield break;
        }
    }

}

namespace DorvaTor.External.Geis.API {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "PickUpRequest", Namespace = "http://schemas.datacontract.org/2004/07/GService.Manager")]
    internal class PickUpRequest : RequestObjectBase {
        private Contact ContactField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CountItemsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime DateFromField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DistributionChannelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NoteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<PickUpItem> PickUpItemsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TemperatureModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TotalWeightField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        internal Contact Contact {
            get {
                return this.ContactField;
            }
            set {
                if ((object.ReferenceEquals(this.ContactField, value) != true)) {
                    this.ContactField = value;
                    this.RaisePropertyChanged("Contact");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int CountItems {
            get {
                return this.CountItemsField;
            }
            set {
                if ((this.CountItemsField.Equals(value) != true)) {
                    this.CountItemsField = value;
                    this.RaisePropertyChanged("CountItems");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.DateTime DateFrom {
            get {
                return this.DateFromField;
            }
            set {
                if ((this.DateFromField.Equals(value) != true)) {
                    this.DateFromField = value;
                    this.RaisePropertyChanged("DateFrom");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Nullable<System.DateTime> DateTo {
            get {
                return this.DateToField;
            }
            set {
                if ((this.DateToField.Equals(value) != true)) {
                    this.DateToField = value;
                    this.RaisePropertyChanged("DateTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int DistributionChannel {
            get {
                return this.DistributionChannelField;
            }
            set {
                if ((this.DistributionChannelField.Equals(value) != true)) {
                    this.DistributionChannelField = value;
                    this.RaisePropertyChanged("DistributionChannel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Note {
            get {
                return this.NoteField;
            }
            set {
                if ((object.ReferenceEquals(this.NoteField, value) != true)) {
                    this.NoteField = value;
                    this.RaisePropertyChanged("Note");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Collections.Generic.List<PickUpItem> PickUpItems {
            get {
                return this.PickUpItemsField;
            }
            set {
                if ((object.ReferenceEquals(this.PickUpItemsField, value) != true)) {
                    this.PickUpItemsField = value;
                    this.RaisePropertyChanged("PickUpItems");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string TemperatureMode {
            get {
                return this.TemperatureModeField;
            }
            set {
                if ((object.ReferenceEquals(this.TemperatureModeField, value) != true)) {
                    this.TemperatureModeField = value;
                    this.RaisePropertyChanged("TemperatureMode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal decimal TotalWeight {
            get {
                return this.TotalWeightField;
            }
            set {
                if ((this.TotalWeightField.Equals(value) != true)) {
                    this.TotalWeightField = value;
                    this.RaisePropertyChanged("TotalWeight");
                }
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ExportRequest", Namespace = "http://schemas.datacontract.org/2004/07/GService.Manager")]
    internal class ExportRequest : RequestObjectBase {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BurstIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Address CoverAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Address DeliveryAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Contact DeliveryContactField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DistributionChannelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<ExportItem> ExportItemsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<ExportService> ExportServicesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<MergedItem> MergedPackagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MergedShipmentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NoteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NoteDriverField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PartnerNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime PickUpDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReferenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShipmentNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal WeightField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string BurstId {
            get {
                return this.BurstIdField;
            }
            set {
                if ((object.ReferenceEquals(this.BurstIdField, value) != true)) {
                    this.BurstIdField = value;
                    this.RaisePropertyChanged("BurstId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal Address CoverAddress {
            get {
                return this.CoverAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.CoverAddressField, value) != true)) {
                    this.CoverAddressField = value;
                    this.RaisePropertyChanged("CoverAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal Address DeliveryAddress {
            get {
                return this.DeliveryAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.DeliveryAddressField, value) != true)) {
                    this.DeliveryAddressField = value;
                    this.RaisePropertyChanged("DeliveryAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal Contact DeliveryContact {
            get {
                return this.DeliveryContactField;
            }
            set {
                if ((object.ReferenceEquals(this.DeliveryContactField, value) != true)) {
                    this.DeliveryContactField = value;
                    this.RaisePropertyChanged("DeliveryContact");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int DistributionChannel {
            get {
                return this.DistributionChannelField;
            }
            set {
                if ((this.DistributionChannelField.Equals(value) != true)) {
                    this.DistributionChannelField = value;
                    this.RaisePropertyChanged("DistributionChannel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Collections.Generic.List<ExportItem> ExportItems {
            get {
                return this.ExportItemsField;
            }
            set {
                if ((object.ReferenceEquals(this.ExportItemsField, value) != true)) {
                    this.ExportItemsField = value;
                    this.RaisePropertyChanged("ExportItems");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Collections.Generic.List<ExportService> ExportServices {
            get {
                return this.ExportServicesField;
            }
            set {
                if ((object.ReferenceEquals(this.ExportServicesField, value) != true)) {
                    this.ExportServicesField = value;
                    this.RaisePropertyChanged("ExportServices");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Collections.Generic.List<MergedItem> MergedPackages {
            get {
                return this.MergedPackagesField;
            }
            set {
                if ((object.ReferenceEquals(this.MergedPackagesField, value) != true)) {
                    this.MergedPackagesField = value;
                    this.RaisePropertyChanged("MergedPackages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal bool MergedShipment {
            get {
                return this.MergedShipmentField;
            }
            set {
                if ((this.MergedShipmentField.Equals(value) != true)) {
                    this.MergedShipmentField = value;
                    this.RaisePropertyChanged("MergedShipment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Note {
            get {
                return this.NoteField;
            }
            set {
                if ((object.ReferenceEquals(this.NoteField, value) != true)) {
                    this.NoteField = value;
                    this.RaisePropertyChanged("Note");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string NoteDriver {
            get {
                return this.NoteDriverField;
            }
            set {
                if ((object.ReferenceEquals(this.NoteDriverField, value) != true)) {
                    this.NoteDriverField = value;
                    this.RaisePropertyChanged("NoteDriver");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string PartnerNumber {
            get {
                return this.PartnerNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.PartnerNumberField, value) != true)) {
                    this.PartnerNumberField = value;
                    this.RaisePropertyChanged("PartnerNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.DateTime PickUpDate {
            get {
                return this.PickUpDateField;
            }
            set {
                if ((this.PickUpDateField.Equals(value) != true)) {
                    this.PickUpDateField = value;
                    this.RaisePropertyChanged("PickUpDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Reference {
            get {
                return this.ReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.ReferenceField, value) != true)) {
                    this.ReferenceField = value;
                    this.RaisePropertyChanged("Reference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ShipmentNumber {
            get {
                return this.ShipmentNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ShipmentNumberField, value) != true)) {
                    this.ShipmentNumberField = value;
                    this.RaisePropertyChanged("ShipmentNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal decimal Weight {
            get {
                return this.WeightField;
            }
            set {
                if ((this.WeightField.Equals(value) != true)) {
                    this.WeightField = value;
                    this.RaisePropertyChanged("Weight");
                }
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "OrderRequest", Namespace = "http://schemas.datacontract.org/2004/07/GService.Manager")]
    internal class OrderRequest : RequestObjectBase {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BurstIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Address DeliveryAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Contact DeliveryContactField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DistributionChannelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<ExportItem> ExportItemsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<ExportService> ExportServicesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MergedOrderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<MergedItem> MergedOrdersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NoteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NoteDriverField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PartnerNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime PickUpDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReferenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Address SenderAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Contact SenderContactField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal VolumeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal WeightField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string BurstId {
            get {
                return this.BurstIdField;
            }
            set {
                if ((object.ReferenceEquals(this.BurstIdField, value) != true)) {
                    this.BurstIdField = value;
                    this.RaisePropertyChanged("BurstId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal Address DeliveryAddress {
            get {
                return this.DeliveryAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.DeliveryAddressField, value) != true)) {
                    this.DeliveryAddressField = value;
                    this.RaisePropertyChanged("DeliveryAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal Contact DeliveryContact {
            get {
                return this.DeliveryContactField;
            }
            set {
                if ((object.ReferenceEquals(this.DeliveryContactField, value) != true)) {
                    this.DeliveryContactField = value;
                    this.RaisePropertyChanged("DeliveryContact");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int DistributionChannel {
            get {
                return this.DistributionChannelField;
            }
            set {
                if ((this.DistributionChannelField.Equals(value) != true)) {
                    this.DistributionChannelField = value;
                    this.RaisePropertyChanged("DistributionChannel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Collections.Generic.List<ExportItem> ExportItems {
            get {
                return this.ExportItemsField;
            }
            set {
                if ((object.ReferenceEquals(this.ExportItemsField, value) != true)) {
                    this.ExportItemsField = value;
                    this.RaisePropertyChanged("ExportItems");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Collections.Generic.List<ExportService> ExportServices {
            get {
                return this.ExportServicesField;
            }
            set {
                if ((object.ReferenceEquals(this.ExportServicesField, value) != true)) {
                    this.ExportServicesField = value;
                    this.RaisePropertyChanged("ExportServices");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal bool MergedOrder {
            get {
                return this.MergedOrderField;
            }
            set {
                if ((this.MergedOrderField.Equals(value) != true)) {
                    this.MergedOrderField = value;
                    this.RaisePropertyChanged("MergedOrder");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Collections.Generic.List<MergedItem> MergedOrders {
            get {
                return this.MergedOrdersField;
            }
            set {
                if ((object.ReferenceEquals(this.MergedOrdersField, value) != true)) {
                    this.MergedOrdersField = value;
                    this.RaisePropertyChanged("MergedOrders");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Note {
            get {
                return this.NoteField;
            }
            set {
                if ((object.ReferenceEquals(this.NoteField, value) != true)) {
                    this.NoteField = value;
                    this.RaisePropertyChanged("Note");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string NoteDriver {
            get {
                return this.NoteDriverField;
            }
            set {
                if ((object.ReferenceEquals(this.NoteDriverField, value) != true)) {
                    this.NoteDriverField = value;
                    this.RaisePropertyChanged("NoteDriver");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string PartnerNumber {
            get {
                return this.PartnerNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.PartnerNumberField, value) != true)) {
                    this.PartnerNumberField = value;
                    this.RaisePropertyChanged("PartnerNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.DateTime PickUpDate {
            get {
                return this.PickUpDateField;
            }
            set {
                if ((this.PickUpDateField.Equals(value) != true)) {
                    this.PickUpDateField = value;
                    this.RaisePropertyChanged("PickUpDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Reference {
            get {
                return this.ReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.ReferenceField, value) != true)) {
                    this.ReferenceField = value;
                    this.RaisePropertyChanged("Reference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal Address SenderAddress {
            get {
                return this.SenderAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.SenderAddressField, value) != true)) {
                    this.SenderAddressField = value;
                    this.RaisePropertyChanged("SenderAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal Contact SenderContact {
            get {
                return this.SenderContactField;
            }
            set {
                if ((object.ReferenceEquals(this.SenderContactField, value) != true)) {
                    this.SenderContactField = value;
                    this.RaisePropertyChanged("SenderContact");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal decimal Volume {
            get {
                return this.VolumeField;
            }
            set {
                if ((this.VolumeField.Equals(value) != true)) {
                    this.VolumeField = value;
                    this.RaisePropertyChanged("Volume");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal decimal Weight {
            get {
                return this.WeightField;
            }
            set {
                if ((this.WeightField.Equals(value) != true)) {
                    this.WeightField = value;
                    this.RaisePropertyChanged("Weight");
                }
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "RangeRequest", Namespace = "http://schemas.datacontract.org/2004/07/GService.Manager")]
    internal class RangeRequest : RequestObjectBase {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DistributionChannelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RangeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TransportTypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int DistributionChannel {
            get {
                return this.DistributionChannelField;
            }
            set {
                if ((this.DistributionChannelField.Equals(value) != true)) {
                    this.DistributionChannelField = value;
                    this.RaisePropertyChanged("DistributionChannel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int Range {
            get {
                return this.RangeField;
            }
            set {
                if ((this.RangeField.Equals(value) != true)) {
                    this.RangeField = value;
                    this.RaisePropertyChanged("Range");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int TransportType {
            get {
                return this.TransportTypeField;
            }
            set {
                if ((this.TransportTypeField.Equals(value) != true)) {
                    this.TransportTypeField = value;
                    this.RaisePropertyChanged("TransportType");
                }
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "LabelRequest", Namespace = "http://schemas.datacontract.org/2004/07/GService.Manager")]
    internal class LabelRequest : RequestObjectBase {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DistributionChannelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int FormatField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PositionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ResolutionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<LabelItem> ShipmentNumbersField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int DistributionChannel {
            get {
                return this.DistributionChannelField;
            }
            set {
                if ((this.DistributionChannelField.Equals(value) != true)) {
                    this.DistributionChannelField = value;
                    this.RaisePropertyChanged("DistributionChannel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int Format {
            get {
                return this.FormatField;
            }
            set {
                if ((this.FormatField.Equals(value) != true)) {
                    this.FormatField = value;
                    this.RaisePropertyChanged("Format");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int Position {
            get {
                return this.PositionField;
            }
            set {
                if ((this.PositionField.Equals(value) != true)) {
                    this.PositionField = value;
                    this.RaisePropertyChanged("Position");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int Resolution {
            get {
                return this.ResolutionField;
            }
            set {
                if ((this.ResolutionField.Equals(value) != true)) {
                    this.ResolutionField = value;
                    this.RaisePropertyChanged("Resolution");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Collections.Generic.List<LabelItem> ShipmentNumbers {
            get {
                return this.ShipmentNumbersField;
            }
            set {
                if ((object.ReferenceEquals(this.ShipmentNumbersField, value) != true)) {
                    this.ShipmentNumbersField = value;
                    this.RaisePropertyChanged("ShipmentNumbers");
                }
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ShipmentRequest", Namespace = "http://schemas.datacontract.org/2004/07/GService.Manager")]
    internal class ShipmentRequest : RequestObjectBase {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BurstIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime CreatedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime DateExpOrOrderField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string BurstId {
            get {
                return this.BurstIdField;
            }
            set {
                if ((object.ReferenceEquals(this.BurstIdField, value) != true)) {
                    this.BurstIdField = value;
                    this.RaisePropertyChanged("BurstId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.DateTime Created {
            get {
                return this.CreatedField;
            }
            set {
                if ((this.CreatedField.Equals(value) != true)) {
                    this.CreatedField = value;
                    this.RaisePropertyChanged("Created");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.DateTime DateExpOrOrder {
            get {
                return this.DateExpOrOrderField;
            }
            set {
                if ((this.DateExpOrOrderField.Equals(value) != true)) {
                    this.DateExpOrOrderField = value;
                    this.RaisePropertyChanged("DateExpOrOrder");
                }
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ShipmentStatusRequest", Namespace = "http://schemas.datacontract.org/2004/07/GService.Manager")]
    internal class ShipmentStatusRequest : RequestObjectBase {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<ShipmentStatusItem> ShipmentsNumbersField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Collections.Generic.List<ShipmentStatusItem> ShipmentsNumbers {
            get {
                return this.ShipmentsNumbersField;
            }
            set {
                if ((object.ReferenceEquals(this.ShipmentsNumbersField, value) != true)) {
                    this.ShipmentsNumbersField = value;
                    this.RaisePropertyChanged("ShipmentsNumbers");
                }
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "PickupListRequest", Namespace = "http://schemas.datacontract.org/2004/07/GService.Manager")]
    internal class PickupListRequest : RequestObjectBase {
        private int DistributionChannelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ExpeditionCreateDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<PickupListShipmItem> ShipmentsNumbersField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        internal int DistributionChannel {
            get {
                return this.DistributionChannelField;
            }
            set {
                if ((this.DistributionChannelField.Equals(value) != true)) {
                    this.DistributionChannelField = value;
                    this.RaisePropertyChanged("DistributionChannel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Nullable<System.DateTime> ExpeditionCreateDate {
            get {
                return this.ExpeditionCreateDateField;
            }
            set {
                if ((this.ExpeditionCreateDateField.Equals(value) != true)) {
                    this.ExpeditionCreateDateField = value;
                    this.RaisePropertyChanged("ExpeditionCreateDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Collections.Generic.List<PickupListShipmItem> ShipmentsNumbers {
            get {
                return this.ShipmentsNumbersField;
            }
            set {
                if ((object.ReferenceEquals(this.ShipmentsNumbersField, value) != true)) {
                    this.ShipmentsNumbersField = value;
                    this.RaisePropertyChanged("ShipmentsNumbers");
                }
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "DeleteShipmentRequest", Namespace = "http://schemas.datacontract.org/2004/07/GService.Manager")]
    internal class DeleteShipmentRequest : RequestObjectBase {
        private System.Collections.Generic.List<DeleteShipmentItem> ShipmentsNumbersField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        internal System.Collections.Generic.List<DeleteShipmentItem> ShipmentsNumbers {
            get {
                return this.ShipmentsNumbersField;
            }
            set {
                if ((object.ReferenceEquals(this.ShipmentsNumbersField, value) != true)) {
                    this.ShipmentsNumbersField = value;
                    this.RaisePropertyChanged("ShipmentsNumbers");
                }
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "RangeDetailRequest", Namespace = "http://schemas.datacontract.org/2004/07/GService.Manager")]
    internal class RangeDetailRequest : RequestObjectBase {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DistributionChannelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TransportTypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int DistributionChannel {
            get {
                return this.DistributionChannelField;
            }
            set {
                if ((this.DistributionChannelField.Equals(value) != true)) {
                    this.DistributionChannelField = value;
                    this.RaisePropertyChanged("DistributionChannel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int TransportType {
            get {
                return this.TransportTypeField;
            }
            set {
                if ((this.TransportTypeField.Equals(value) != true)) {
                    this.TransportTypeField = value;
                    this.RaisePropertyChanged("TransportType");
                }
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "PickupInfoRequest", Namespace = "http://schemas.datacontract.org/2004/07/GService.Manager")]
    internal class PickupInfoRequest : RequestObjectBase {
        private System.DateTime DateField;

        private int DistributionChannelField;

        private bool IsOrderField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TemperatureModeField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        internal System.DateTime Date {
            get {
                return this.DateField;
            }
            set {
                if ((this.DateField.Equals(value) != true)) {
                    this.DateField = value;
                    this.RaisePropertyChanged("Date");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        internal int DistributionChannel {
            get {
                return this.DistributionChannelField;
            }
            set {
                if ((this.DistributionChannelField.Equals(value) != true)) {
                    this.DistributionChannelField = value;
                    this.RaisePropertyChanged("DistributionChannel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        internal bool IsOrder {
            get {
                return this.IsOrderField;
            }
            set {
                if ((this.IsOrderField.Equals(value) != true)) {
                    this.IsOrderField = value;
                    this.RaisePropertyChanged("IsOrder");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string TemperatureMode {
            get {
                return this.TemperatureModeField;
            }
            set {
                if ((object.ReferenceEquals(this.TemperatureModeField, value) != true)) {
                    this.TemperatureModeField = value;
                    this.RaisePropertyChanged("TemperatureMode");
                }
            }
        }
    }
}

namespace DorvaTor.External.PatronService.API
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetReturnLabelResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetAvailablePickupsResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CancelShipmentResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetManifestResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CallPickupResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetAvailableServicesResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetWaybillResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetLabelResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreateShipmentResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetTrackingResponse))]
    public partial class Response : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int responseCodeField;
        
        private string responseDescriptionField;
        
        public Response() {
            this.responseCodeField = 0;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int responseCode {
            get {
                return this.responseCodeField;
            }
            set {
                this.responseCodeField = value;
                this.RaisePropertyChanged("responseCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string responseDescription {
            get {
                return this.responseDescriptionField;
            }
            set {
                this.responseDescriptionField = value;
                this.RaisePropertyChanged("responseDescription");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class GetReturnLabelResponse : Response {
        
        private Label[] labelDataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public Label[] LabelData {
            get {
                return this.labelDataField;
            }
            set {
                this.labelDataField = value;
                this.RaisePropertyChanged("LabelData");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class GetAvailablePickupsResponse : Response {
        
        private AvailablePickupDay[] availablePickupDaysField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public AvailablePickupDay[] AvailablePickupDays {
            get {
                return this.availablePickupDaysField;
            }
            set {
                this.availablePickupDaysField = value;
                this.RaisePropertyChanged("AvailablePickupDays");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class CancelShipmentResponse : Response {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class GetManifestResponse : Response {
        
        private string mimeFormatField;
        
        private byte[] mimeDataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string MimeFormat {
            get {
                return this.mimeFormatField;
            }
            set {
                this.mimeFormatField = value;
                this.RaisePropertyChanged("MimeFormat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=1)]
        public byte[] MimeData {
            get {
                return this.mimeDataField;
            }
            set {
                this.mimeDataField = value;
                this.RaisePropertyChanged("MimeData");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class CallPickupResponse : Response {
        
        private string pickupNoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string PickupNo {
            get {
                return this.pickupNoField;
            }
            set {
                this.pickupNoField = value;
                this.RaisePropertyChanged("PickupNo");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class GetAvailableServicesResponse : Response {
        
        private Service[] availableServicesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public Service[] AvailableServices {
            get {
                return this.availableServicesField;
            }
            set {
                this.availableServicesField = value;
                this.RaisePropertyChanged("AvailableServices");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class GetWaybillResponse : Response {
        
        private Waybill[] waybillDataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public Waybill[] WaybillData {
            get {
                return this.waybillDataField;
            }
            set {
                this.waybillDataField = value;
                this.RaisePropertyChanged("WaybillData");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class GetLabelResponse : Response {
        
        private Label[] labelDataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public Label[] LabelData {
            get {
                return this.labelDataField;
            }
            set {
                this.labelDataField = value;
                this.RaisePropertyChanged("LabelData");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class CreateShipmentResponse : Response {
        
        private string packageNoField;
        
        private Label[] parcelDataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string PackageNo {
            get {
                return this.packageNoField;
            }
            set {
                this.packageNoField = value;
                this.RaisePropertyChanged("PackageNo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        public Label[] ParcelData {
            get {
                return this.parcelDataField;
            }
            set {
                this.parcelDataField = value;
                this.RaisePropertyChanged("ParcelData");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class GetTrackingResponse : Response {
        
        private OrderStatus[] statusField;
        
        private System.Nullable<System.DateTime> datePickedField;
        
        private System.Nullable<System.DateTime> dateDeliveredField;
        
        private OrderStatus currentStatusField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public OrderStatus[] Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("Status");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<System.DateTime> DatePicked {
            get {
                return this.datePickedField;
            }
            set {
                this.datePickedField = value;
                this.RaisePropertyChanged("DatePicked");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<System.DateTime> DateDelivered {
            get {
                return this.dateDeliveredField;
            }
            set {
                this.dateDeliveredField = value;
                this.RaisePropertyChanged("DateDelivered");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public OrderStatus CurrentStatus {
            get {
                return this.currentStatusField;
            }
            set {
                this.currentStatusField = value;
                this.RaisePropertyChanged("CurrentStatus");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal partial class ServiceObjectSoapClient : System.ServiceModel.ClientBase<ServiceObjectSoap>, ServiceObjectSoap {
        
        public ServiceObjectSoapClient() {
        }
        
        public ServiceObjectSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ServiceObjectSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServiceObjectSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServiceObjectSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public GetTrackingResponse GetTracking(AuthToken token, string packageNo) {
            return base.Channel.GetTracking(token, packageNo);
        }
        
        public System.Threading.Tasks.Task<GetTrackingResponse> GetTrackingAsync(AuthToken token, string packageNo) {
            return base.Channel.GetTrackingAsync(token, packageNo);
        }
        
        public CreateShipmentResponse CreateShipment(AuthToken token, ShipmentRequest shipmentRequest) {
            return base.Channel.CreateShipment(token, shipmentRequest);
        }
        
        public System.Threading.Tasks.Task<CreateShipmentResponse> CreateShipmentAsync(AuthToken token, ShipmentRequest shipmentRequest) {
            return base.Channel.CreateShipmentAsync(token, shipmentRequest);
        }
        
        public GetLabelResponse GetLabel_Consolidated(AuthToken token, GetLabelRequest getLabelRequest) {
            return base.Channel.GetLabel_Consolidated(token, getLabelRequest);
        }
        
        public System.Threading.Tasks.Task<GetLabelResponse> GetLabel_ConsolidatedAsync(AuthToken token, GetLabelRequest getLabelRequest) {
            return base.Channel.GetLabel_ConsolidatedAsync(token, getLabelRequest);
        }
        
        public GetLabelResponse GetLabel(AuthToken token, GetLabelRequest getLabelRequest) {
            return base.Channel.GetLabel(token, getLabelRequest);
        }
        
        public System.Threading.Tasks.Task<GetLabelResponse> GetLabelAsync(AuthToken token, GetLabelRequest getLabelRequest) {
            return base.Channel.GetLabelAsync(token, getLabelRequest);
        }
        
        public GetWaybillResponse GetWaybill(AuthToken token, GetWaybillRequest getWaybillRequest) {
            return base.Channel.GetWaybill(token, getWaybillRequest);
        }
        
        public System.Threading.Tasks.Task<GetWaybillResponse> GetWaybillAsync(AuthToken token, GetWaybillRequest getWaybillRequest) {
            return base.Channel.GetWaybillAsync(token, getWaybillRequest);
        }
        
        public GetAvailableServicesResponse GetAvailableServices(AuthToken token, GetAvailableServicesRequest getAvailableServicesRequest) {
            return base.Channel.GetAvailableServices(token, getAvailableServicesRequest);
        }
        
        public System.Threading.Tasks.Task<GetAvailableServicesResponse> GetAvailableServicesAsync(AuthToken token, GetAvailableServicesRequest getAvailableServicesRequest) {
            return base.Channel.GetAvailableServicesAsync(token, getAvailableServicesRequest);
        }
        
        public CallPickupResponse CallPickup(AuthToken token, CallPickupRequest callPickupRequest) {
            return base.Channel.CallPickup(token, callPickupRequest);
        }
        
        public System.Threading.Tasks.Task<CallPickupResponse> CallPickupAsync(AuthToken token, CallPickupRequest callPickupRequest) {
            return base.Channel.CallPickupAsync(token, callPickupRequest);
        }
        
        public GetManifestResponse GetManifest(AuthToken token, GetManifestRequest getManifestRequest) {
            return base.Channel.GetManifest(token, getManifestRequest);
        }
        
        public System.Threading.Tasks.Task<GetManifestResponse> GetManifestAsync(AuthToken token, GetManifestRequest getManifestRequest) {
            return base.Channel.GetManifestAsync(token, getManifestRequest);
        }
        
        public CancelShipmentResponse CancelShipment(AuthToken token, CancelShipmentRequest cancelShipmentRequest) {
            return base.Channel.CancelShipment(token, cancelShipmentRequest);
        }
        
        public System.Threading.Tasks.Task<CancelShipmentResponse> CancelShipmentAsync(AuthToken token, CancelShipmentRequest cancelShipmentRequest) {
            return base.Channel.CancelShipmentAsync(token, cancelShipmentRequest);
        }
        
        public GetAvailablePickupsResponse GetAvailablePickups(AuthToken token, GetAvailablePickupsRequest getAvailablePickupsRequest) {
            return base.Channel.GetAvailablePickups(token, getAvailablePickupsRequest);
        }
        
        public System.Threading.Tasks.Task<GetAvailablePickupsResponse> GetAvailablePickupsAsync(AuthToken token, GetAvailablePickupsRequest getAvailablePickupsRequest) {
            return base.Channel.GetAvailablePickupsAsync(token, getAvailablePickupsRequest);
        }
        
        public GetReturnLabelResponse GetReturnLabel(AuthToken token, GetReturnLabelRequest getReturnLabelRequest) {
            return base.Channel.GetReturnLabel(token, getReturnLabelRequest);
        }
        
        public System.Threading.Tasks.Task<GetReturnLabelResponse> GetReturnLabelAsync(AuthToken token, GetReturnLabelRequest getReturnLabelRequest) {
            return base.Channel.GetReturnLabelAsync(token, getReturnLabelRequest);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum LabelImageFormat {
        
        /// <remarks/>
        PDF,
        
        /// <remarks/>
        ZPL,
        
        /// <remarks/>
        GIF,
        
        /// <remarks/>
        EPL,
        
        /// <remarks/>
        PDFA4,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum ParcelType {
        
        /// <remarks/>
        Package,
        
        /// <remarks/>
        Palette,
        
        /// <remarks/>
        SemiPalette,
        
        /// <remarks/>
        Envelope,
        
        /// <remarks/>
        LongPackage,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="API.ServiceObjectSoap")]
    internal interface ServiceObjectSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetTracking", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Response))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetTrackingResponse GetTracking(AuthToken token, string packageNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetTracking", ReplyAction="*")]
        System.Threading.Tasks.Task<GetTrackingResponse> GetTrackingAsync(AuthToken token, string packageNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreateShipment", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Response))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CreateShipmentResponse CreateShipment(AuthToken token, ShipmentRequest shipmentRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreateShipment", ReplyAction="*")]
        System.Threading.Tasks.Task<CreateShipmentResponse> CreateShipmentAsync(AuthToken token, ShipmentRequest shipmentRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetLabel_Consolidated", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Response))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetLabelResponse GetLabel_Consolidated(AuthToken token, GetLabelRequest getLabelRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetLabel_Consolidated", ReplyAction="*")]
        System.Threading.Tasks.Task<GetLabelResponse> GetLabel_ConsolidatedAsync(AuthToken token, GetLabelRequest getLabelRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetLabel", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Response))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetLabelResponse GetLabel(AuthToken token, GetLabelRequest getLabelRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetLabel", ReplyAction="*")]
        System.Threading.Tasks.Task<GetLabelResponse> GetLabelAsync(AuthToken token, GetLabelRequest getLabelRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetWaybill", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Response))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetWaybillResponse GetWaybill(AuthToken token, GetWaybillRequest getWaybillRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetWaybill", ReplyAction="*")]
        System.Threading.Tasks.Task<GetWaybillResponse> GetWaybillAsync(AuthToken token, GetWaybillRequest getWaybillRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAvailableServices", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Response))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetAvailableServicesResponse GetAvailableServices(AuthToken token, GetAvailableServicesRequest getAvailableServicesRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAvailableServices", ReplyAction="*")]
        System.Threading.Tasks.Task<GetAvailableServicesResponse> GetAvailableServicesAsync(AuthToken token, GetAvailableServicesRequest getAvailableServicesRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CallPickup", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Response))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CallPickupResponse CallPickup(AuthToken token, CallPickupRequest callPickupRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CallPickup", ReplyAction="*")]
        System.Threading.Tasks.Task<CallPickupResponse> CallPickupAsync(AuthToken token, CallPickupRequest callPickupRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetManifest", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Response))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetManifestResponse GetManifest(AuthToken token, GetManifestRequest getManifestRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetManifest", ReplyAction="*")]
        System.Threading.Tasks.Task<GetManifestResponse> GetManifestAsync(AuthToken token, GetManifestRequest getManifestRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CancelShipment", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Response))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CancelShipmentResponse CancelShipment(AuthToken token, CancelShipmentRequest cancelShipmentRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CancelShipment", ReplyAction="*")]
        System.Threading.Tasks.Task<CancelShipmentResponse> CancelShipmentAsync(AuthToken token, CancelShipmentRequest cancelShipmentRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAvailablePickups", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Response))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetAvailablePickupsResponse GetAvailablePickups(AuthToken token, GetAvailablePickupsRequest getAvailablePickupsRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAvailablePickups", ReplyAction="*")]
        System.Threading.Tasks.Task<GetAvailablePickupsResponse> GetAvailablePickupsAsync(AuthToken token, GetAvailablePickupsRequest getAvailablePickupsRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetReturnLabel", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Response))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetReturnLabelResponse GetReturnLabel(AuthToken token, GetReturnLabelRequest getReturnLabelRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetReturnLabel", ReplyAction="*")]
        System.Threading.Tasks.Task<GetReturnLabelResponse> GetReturnLabelAsync(AuthToken token, GetReturnLabelRequest getReturnLabelRequest);
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum WaybillFormat {
        
        /// <remarks/>
        PDFA4,
        
        /// <remarks/>
        PDFA4_consolidated,
    }
}

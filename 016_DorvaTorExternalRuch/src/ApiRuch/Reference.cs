namespace DorvaTor.External.Ruch.ApiRuch {
    using System.Data;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://203.0.113.10/WebServicePwR")]
    public partial class PwrResponseOfString : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int errField;
        
        private string errDesField;
        
        private string dataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int Err {
            get {
                return this.errField;
            }
            set {
                this.errField = value;
                this.RaisePropertyChanged("Err");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ErrDes {
            get {
                return this.errDesField;
            }
            set {
                this.errDesField = value;
                this.RaisePropertyChanged("ErrDes");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
                this.RaisePropertyChanged("Data");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://203.0.113.10/WebServicePwR")]
    public partial class PointPwRSuggestion : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string destinationCodeField;
        
        private int pSDField;
        
        private double distanceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string DestinationCode {
            get {
                return this.destinationCodeField;
            }
            set {
                this.destinationCodeField = value;
                this.RaisePropertyChanged("DestinationCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int PSD {
            get {
                return this.pSDField;
            }
            set {
                this.pSDField = value;
                this.RaisePropertyChanged("PSD");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public double Distance {
            get {
                return this.distanceField;
            }
            set {
                this.distanceField = value;
                this.RaisePropertyChanged("Distance");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://203.0.113.10/WebServicePwR")]
    public partial class PointPwR : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string destinationCodeField;
        
        private string streetNameField;
        
        private string builingNumberField;
        
        private string cityField;
        
        private string districtField;
        
        private string latitudeField;
        
        private string longitudeField;
        
        private string provinceField;
        
        private bool cashOnDeliveryField;
        
        private string openingHoursField;
        
        private string locationField;
        
        private int pSDField;
        
        private string aviableField;
        
        private string pointTypeField;
        
        private bool filledField;
        
        private PointPwRSuggestion[] suggestionsField;
        
        private string buildingNumberField;
        
        private bool availableField;
        
        private string zipCodeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string DestinationCode {
            get {
                return this.destinationCodeField;
            }
            set {
                this.destinationCodeField = value;
                this.RaisePropertyChanged("DestinationCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string StreetName {
            get {
                return this.streetNameField;
            }
            set {
                this.streetNameField = value;
                this.RaisePropertyChanged("StreetName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string BuilingNumber {
            get {
                return this.builingNumberField;
            }
            set {
                this.builingNumberField = value;
                this.RaisePropertyChanged("BuilingNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
                this.RaisePropertyChanged("City");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string District {
            get {
                return this.districtField;
            }
            set {
                this.districtField = value;
                this.RaisePropertyChanged("District");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string Latitude {
            get {
                return this.latitudeField;
            }
            set {
                this.latitudeField = value;
                this.RaisePropertyChanged("Latitude");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string Longitude {
            get {
                return this.longitudeField;
            }
            set {
                this.longitudeField = value;
                this.RaisePropertyChanged("Longitude");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string Province {
            get {
                return this.provinceField;
            }
            set {
                this.provinceField = value;
                this.RaisePropertyChanged("Province");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool CashOnDelivery {
            get {
                return this.cashOnDeliveryField;
            }
            set {
                this.cashOnDeliveryField = value;
                this.RaisePropertyChanged("CashOnDelivery");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string OpeningHours {
            get {
                return this.openingHoursField;
            }
            set {
                this.openingHoursField = value;
                this.RaisePropertyChanged("OpeningHours");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
                this.RaisePropertyChanged("Location");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public int PSD {
            get {
                return this.pSDField;
            }
            set {
                this.pSDField = value;
                this.RaisePropertyChanged("PSD");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string Aviable {
            get {
                return this.aviableField;
            }
            set {
                this.aviableField = value;
                this.RaisePropertyChanged("Aviable");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string PointType {
            get {
                return this.pointTypeField;
            }
            set {
                this.pointTypeField = value;
                this.RaisePropertyChanged("PointType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public bool Filled {
            get {
                return this.filledField;
            }
            set {
                this.filledField = value;
                this.RaisePropertyChanged("Filled");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=15)]
        public PointPwRSuggestion[] Suggestions {
            get {
                return this.suggestionsField;
            }
            set {
                this.suggestionsField = value;
                this.RaisePropertyChanged("Suggestions");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string BuildingNumber {
            get {
                return this.buildingNumberField;
            }
            set {
                this.buildingNumberField = value;
                this.RaisePropertyChanged("BuildingNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public bool Available {
            get {
                return this.availableField;
            }
            set {
                this.availableField = value;
                this.RaisePropertyChanged("Available");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string ZipCode {
            get {
                return this.zipCodeField;
            }
            set {
                this.zipCodeField = value;
                this.RaisePropertyChanged("ZipCode");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://203.0.113.10/WebServicePwR")]
    public partial class PwrResponseOfListOfPointPwR : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int errField;
        
        private string errDesField;
        
        private PointPwR[] dataField;
        
        public PwrResponseOfListOfPointPwR() {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int Err {
            get {
                return this.errField;
            }
            set {
                this.errField = value;
                this.RaisePropertyChanged("Err");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ErrDes {
            get {
                return this.errDesField;
            }
            set {
                this.errDesField = value;
                this.RaisePropertyChanged("ErrDes");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        public PointPwR[] Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
                this.RaisePropertyChanged("Data");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="IsDataPopulated", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal partial class IsDataPopulatedRequest {
        
        public IsDataPopulatedRequest() {
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="IsDataPopulatedResponse", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal partial class IsDataPopulatedResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public ApiStatus IsDataPopulatedResult;
        
        public IsDataPopulatedResponse() {
        }
        
        public IsDataPopulatedResponse(ApiStatus IsDataPopulatedResult) {
            this.IsDataPopulatedResult = IsDataPopulatedResult;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GiveMePackStatusFullHistoryList", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal partial class GiveMePackStatusFullHistoryListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public string[] PackCodes;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=1)]
        public string PartnerID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=2)]
        public string PartnerKey;
        
        public GiveMePackStatusFullHistoryListRequest() {
        }
        
        public GiveMePackStatusFullHistoryListRequest(string[] PackCodes, string PartnerID, string PartnerKey) {
            this.PackCodes = PackCodes;
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GiveMePackStatusFullHistoryListResponse", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal partial class GiveMePackStatusFullHistoryListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public System.Data.DataSet GiveMePackStatusFullHistoryListResult;
        
        public GiveMePackStatusFullHistoryListResponse() {
        }
        
        public GiveMePackStatusFullHistoryListResponse(System.Data.DataSet GiveMePackStatusFullHistoryListResult) {
            this.GiveMePackStatusFullHistoryListResult = GiveMePackStatusFullHistoryListResult;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GiveMePackStatusFullHistory", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal partial class GiveMePackStatusFullHistoryRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public string PackCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=1)]
        public string PartnerID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=2)]
        public string PartnerKey;
        
        public GiveMePackStatusFullHistoryRequest() {
        }
        
        public GiveMePackStatusFullHistoryRequest(string PackCode, string PartnerID, string PartnerKey) {
            this.PackCode = PackCode;
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GiveMePackStatusFullHistoryResponse", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal partial class GiveMePackStatusFullHistoryResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public System.Data.DataSet GiveMePackStatusFullHistoryResult;
        
        public GiveMePackStatusFullHistoryResponse() {
        }
        
        public GiveMePackStatusFullHistoryResponse(System.Data.DataSet GiveMePackStatusFullHistoryResult) {
            this.GiveMePackStatusFullHistoryResult = GiveMePackStatusFullHistoryResult;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GiveMeShippingCodeStatusFullHistory", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal partial class GiveMeShippingCodeStatusFullHistoryRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public string ShippingCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=1)]
        public string PartnerID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=2)]
        public string PartnerKey;
        
        public GiveMeShippingCodeStatusFullHistoryRequest() {
        }
        
        public GiveMeShippingCodeStatusFullHistoryRequest(string ShippingCode, string PartnerID, string PartnerKey) {
            this.ShippingCode = ShippingCode;
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GiveMeShippingCodeStatusFullHistoryResponse", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal partial class GiveMeShippingCodeStatusFullHistoryResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public System.Data.DataSet GiveMeShippingCodeStatusFullHistoryResult;
        
        public GiveMeShippingCodeStatusFullHistoryResponse() {
        }
        
        public GiveMeShippingCodeStatusFullHistoryResponse(System.Data.DataSet GiveMeShippingCodeStatusFullHistoryResult) {
            this.GiveMeShippingCodeStatusFullHistoryResult = GiveMeShippingCodeStatusFullHistoryResult;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GiveMePackStatus", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal partial class GiveMePackStatusRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public string PhoneNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=1)]
        public string PackCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=2)]
        public string PartnerID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=3)]
        public string PartnerKey;
        
        public GiveMePackStatusRequest() {
        }
        
        public GiveMePackStatusRequest(string PhoneNumber, string PackCode, string PartnerID, string PartnerKey) {
            this.PhoneNumber = PhoneNumber;
            this.PackCode = PackCode;
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GiveMePackStatusResponse", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal partial class GiveMePackStatusResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public System.Data.DataSet GiveMePackStatusResult;
        
        public GiveMePackStatusResponse() {
        }
        
        public GiveMePackStatusResponse(System.Data.DataSet GiveMePackStatusResult) {
            this.GiveMePackStatusResult = GiveMePackStatusResult;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GiveMePackStatusList", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal partial class GiveMePackStatusListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public string[] PackCodes;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=1)]
        public string PartnerID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=2)]
        public string PartnerKey;
        
        public GiveMePackStatusListRequest() {
        }
        
        public GiveMePackStatusListRequest(string[] PackCodes, string PartnerID, string PartnerKey) {
            this.PackCodes = PackCodes;
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GiveMePackStatusListResponse", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal partial class GiveMePackStatusListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public System.Data.DataSet GiveMePackStatusListResult;
        
        public GiveMePackStatusListResponse() {
        }
        
        public GiveMePackStatusListResponse(System.Data.DataSet GiveMePackStatusListResult) {
            this.GiveMePackStatusListResult = GiveMePackStatusListResult;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GiveMasterPack", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal partial class GiveMasterPackRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public string packCode;
        
        public GiveMasterPackRequest() {
        }
        
        public GiveMasterPackRequest(string packCode) {
            this.packCode = packCode;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GiveMasterPackResponse", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal partial class GiveMasterPackResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public string GiveMasterPackResult;
        
        public GiveMasterPackResponse() {
        }
        
        public GiveMasterPackResponse(string GiveMasterPackResult) {
            this.GiveMasterPackResult = GiveMasterPackResult;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GiveCurrentPack", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal partial class GiveCurrentPackRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public string packCode;
        
        public GiveCurrentPackRequest() {
        }
        
        public GiveCurrentPackRequest(string packCode) {
            this.packCode = packCode;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GiveCurrentPackResponse", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal partial class GiveCurrentPackResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public string GiveCurrentPackResult;
        
        public GiveCurrentPackResponse() {
        }
        
        public GiveCurrentPackResponse(string GiveCurrentPackResult) {
            this.GiveCurrentPackResult = GiveCurrentPackResult;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GiveMeAllRUCHWithFilled", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal partial class GiveMeAllRUCHWithFilledRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public string PartnerID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=1)]
        public string PartnerKey;
        
        public GiveMeAllRUCHWithFilledRequest() {
        }
        
        public GiveMeAllRUCHWithFilledRequest(string PartnerID, string PartnerKey) {
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GiveMeAllRUCHWithFilledResponse", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal partial class GiveMeAllRUCHWithFilledResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public PwrResponseOfListOfPointPwR GiveMeAllRUCHWithFilledResult;
        
        public GiveMeAllRUCHWithFilledResponse() {
        }
        
        public GiveMeAllRUCHWithFilledResponse(PwrResponseOfListOfPointPwR GiveMeAllRUCHWithFilledResult) {
            this.GiveMeAllRUCHWithFilledResult = GiveMeAllRUCHWithFilledResult;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GiveMeAllRUCHWithFilledD1", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal partial class GiveMeAllRUCHWithFilledD1Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public string PartnerID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=1)]
        public string PartnerKey;
        
        public GiveMeAllRUCHWithFilledD1Request() {
        }
        
        public GiveMeAllRUCHWithFilledD1Request(string PartnerID, string PartnerKey) {
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GiveMeAllRUCHWithFilledD1Response", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal partial class GiveMeAllRUCHWithFilledD1Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public PwrResponseOfListOfPointPwR GiveMeAllRUCHWithFilledD1Result;
        
        public GiveMeAllRUCHWithFilledD1Response() {
        }
        
        public GiveMeAllRUCHWithFilledD1Response(PwrResponseOfListOfPointPwR GiveMeAllRUCHWithFilledD1Result) {
            this.GiveMeAllRUCHWithFilledD1Result = GiveMeAllRUCHWithFilledD1Result;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GiveMeAllRUCHZipcode", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal partial class GiveMeAllRUCHZipcodeRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public string PartnerID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=1)]
        public string PartnerKey;
        
        public GiveMeAllRUCHZipcodeRequest() {
        }
        
        public GiveMeAllRUCHZipcodeRequest(string PartnerID, string PartnerKey) {
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GiveMeAllRUCHZipcodeResponse", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal partial class GiveMeAllRUCHZipcodeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public System.Data.DataSet GiveMeAllRUCHZipcodeResult;
        
        public GiveMeAllRUCHZipcodeResponse() {
        }
        
        public GiveMeAllRUCHZipcodeResponse(System.Data.DataSet GiveMeAllRUCHZipcodeResult) {
            this.GiveMeAllRUCHZipcodeResult = GiveMeAllRUCHZipcodeResult;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GiveMeAllRUCHLocation", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal partial class GiveMeAllRUCHLocationRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public string PartnerID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=1)]
        public string PartnerKey;
        
        public GiveMeAllRUCHLocationRequest() {
        }
        
        public GiveMeAllRUCHLocationRequest(string PartnerID, string PartnerKey) {
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
        }
    }
}

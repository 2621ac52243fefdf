#pragma warning disable 1591

namespace DorvaTor.External.Ruch.ApiRuch {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://91.242.220.103/WebServicePwR")]
    public class ApiStatus : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool isPopulatedField;
        
        private int historyCountField;
        
        private System.DateTime historyMinDateField;
        
        private System.DateTime historyMaxDateField;
        
        private int statusCountField;
        
        private int psdCountField;
        
        private int clCountField;
        
        private int corelationCountField;
        
        private int typeCountField;
        
        private int partnerCountField;
        
        private int suggestionsCountField;
        
        private int dictionaryCountField;
        
        private System.DateTime lastRefreshField;
        
        private string buildNumberField;
        
        private string featureField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool IsPopulated {
            get {
                return this.isPopulatedField;
            }
            set {
                this.isPopulatedField = value;
                this.RaisePropertyChanged("IsPopulated");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int HistoryCount {
            get {
                return this.historyCountField;
            }
            set {
                this.historyCountField = value;
                this.RaisePropertyChanged("HistoryCount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public System.DateTime HistoryMinDate {
            get {
                return this.historyMinDateField;
            }
            set {
                this.historyMinDateField = value;
                this.RaisePropertyChanged("HistoryMinDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public System.DateTime HistoryMaxDate {
            get {
                return this.historyMaxDateField;
            }
            set {
                this.historyMaxDateField = value;
                this.RaisePropertyChanged("HistoryMaxDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int StatusCount {
            get {
                return this.statusCountField;
            }
            set {
                this.statusCountField = value;
                this.RaisePropertyChanged("StatusCount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int PsdCount {
            get {
                return this.psdCountField;
            }
            set {
                this.psdCountField = value;
                this.RaisePropertyChanged("PsdCount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int ClCount {
            get {
                return this.clCountField;
            }
            set {
                this.clCountField = value;
                this.RaisePropertyChanged("ClCount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public int CorelationCount {
            get {
                return this.corelationCountField;
            }
            set {
                this.corelationCountField = value;
                this.RaisePropertyChanged("CorelationCount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public int TypeCount {
            get {
                return this.typeCountField;
            }
            set {
                this.typeCountField = value;
                this.RaisePropertyChanged("TypeCount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public int PartnerCount {
            get {
                return this.partnerCountField;
            }
            set {
                this.partnerCountField = value;
                this.RaisePropertyChanged("PartnerCount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public int SuggestionsCount {
            get {
                return this.suggestionsCountField;
            }
            set {
                this.suggestionsCountField = value;
                this.RaisePropertyChanged("SuggestionsCount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public int DictionaryCount {
            get {
                return this.dictionaryCountField;
            }
            set {
                this.dictionaryCountField = value;
                this.RaisePropertyChanged("DictionaryCount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public System.DateTime LastRefresh {
            get {
                return this.lastRefreshField;
            }
            set {
                this.lastRefreshField = value;
                this.RaisePropertyChanged("LastRefresh");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string BuildNumber {
            get {
                return this.buildNumberField;
            }
            set {
                this.buildNumberField = value;
                this.RaisePropertyChanged("BuildNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string Feature {
            get {
                return this.featureField;
            }
            set {
                this.featureField = value;
                this.RaisePropertyChanged("Feature");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://91.242.220.103/WebServicePwR")]
    public class AvailablePickupDay : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string dateField;
        
        private System.DateTime minReadyDateField;
        
        private System.DateTime maxPickupDateField;
        
        private int minimumIntervalField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
                this.RaisePropertyChanged("Date");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime MinReadyDate {
            get {
                return this.minReadyDateField;
            }
            set {
                this.minReadyDateField = value;
                this.RaisePropertyChanged("MinReadyDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public System.DateTime MaxPickupDate {
            get {
                return this.maxPickupDateField;
            }
            set {
                this.maxPickupDateField = value;
                this.RaisePropertyChanged("MaxPickupDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int MinimumInterval {
            get {
                return this.minimumIntervalField;
            }
            set {
                this.minimumIntervalField = value;
                this.RaisePropertyChanged("MinimumInterval");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://91.242.220.103/WebServicePwR")]
    public class PwrResponseOfListOfAvailablePickupDay : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int errField;
        
        private string errDesField;
        
        private AvailablePickupDay[] dataField;
        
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
        public AvailablePickupDay[] Data {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://91.242.220.103/WebServicePwR")]
    public class PackagesToBeReturned : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string pSD_ZField;
        
        private string transakcjaField;
        
        private string packCodeField;
        
        private System.DateTime dataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string PSD_Z {
            get {
                return this.pSD_ZField;
            }
            set {
                this.pSD_ZField = value;
                this.RaisePropertyChanged("PSD_Z");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Transakcja {
            get {
                return this.transakcjaField;
            }
            set {
                this.transakcjaField = value;
                this.RaisePropertyChanged("Transakcja");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string PackCode {
            get {
                return this.packCodeField;
            }
            set {
                this.packCodeField = value;
                this.RaisePropertyChanged("PackCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public System.DateTime Data {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://91.242.220.103/WebServicePwR")]
    public class PwrResponseOfListOfPackagesToBeReturned : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int errField;
        
        private string errDesField;
        
        private PackagesToBeReturned[] dataField;
        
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
        public PackagesToBeReturned[] Data {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://91.242.220.103/WebServicePwR")]
    public class LabelBundle : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string errField;
        
        private string errDesField;
        
        private byte[] labelField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Err {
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=2)]
        public byte[] Label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
                this.RaisePropertyChanged("Label");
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BusinessPackAllegro))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://91.242.220.103/WebServicePwR")]
    public class BusinessPack : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string confirmTermsOfUseField;
        
        private string confirmMarketingField;
        
        private string cofirmMailingField;
        
        private string destinationCodeField;
        
        private string alternativeDestinationCodeField;
        
        private string boxSizeField;
        
        private string packValueField;
        
        private string cashOnDeliveryField;
        
        private string amountCashOnDeliveryField;
        
        private string insuranceField;
        
        private string eMailField;
        
        private string firstNameField;
        
        private string lastNameField;
        
        private string companyNameField;
        
        private string streetNameField;
        
        private string buildingNumberField;
        
        private string flatNumberField;
        
        private string cityField;
        
        private string postCodeField;
        
        private string phoneNumberField;
        
        private string senderEMailField;
        
        private string senderFirstNameField;
        
        private string senderLastNameField;
        
        private string senderCompanyNameField;
        
        private string senderStreetNameField;
        
        private string senderBuildingNumberField;
        
        private string senderFlatNumberField;
        
        private string senderCityField;
        
        private string senderPostCodeField;
        
        private string senderPhoneNumberField;
        
        private string senderOrdersField;
        
        private string returnDestinationCodeField;
        
        private string returnEMailField;
        
        private string returnFirstNameField;
        
        private string returnLastNameField;
        
        private string returnCompanyNameField;
        
        private string returnStreetNameField;
        
        private string returnBuildingNumberField;
        
        private string returnFlatNumberField;
        
        private string returnCityField;
        
        private string returnPostCodeField;
        
        private string returnPhoneNumberField;
        
        private string returnPackField;
        
        private string transferDescriptionField;
        
        private string printAdressField;
        
        private string returnAvailableField;
        
        private string returnQuantityField;
        
        private string printTypeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ConfirmTermsOfUse {
            get {
                return this.confirmTermsOfUseField;
            }
            set {
                this.confirmTermsOfUseField = value;
                this.RaisePropertyChanged("ConfirmTermsOfUse");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ConfirmMarketing {
            get {
                return this.confirmMarketingField;
            }
            set {
                this.confirmMarketingField = value;
                this.RaisePropertyChanged("ConfirmMarketing");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string CofirmMailing {
            get {
                return this.cofirmMailingField;
            }
            set {
                this.cofirmMailingField = value;
                this.RaisePropertyChanged("CofirmMailing");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string AlternativeDestinationCode {
            get {
                return this.alternativeDestinationCodeField;
            }
            set {
                this.alternativeDestinationCodeField = value;
                this.RaisePropertyChanged("AlternativeDestinationCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string BoxSize {
            get {
                return this.boxSizeField;
            }
            set {
                this.boxSizeField = value;
                this.RaisePropertyChanged("BoxSize");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string PackValue {
            get {
                return this.packValueField;
            }
            set {
                this.packValueField = value;
                this.RaisePropertyChanged("PackValue");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string CashOnDelivery {
            get {
                return this.cashOnDeliveryField;
            }
            set {
                this.cashOnDeliveryField = value;
                this.RaisePropertyChanged("CashOnDelivery");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string AmountCashOnDelivery {
            get {
                return this.amountCashOnDeliveryField;
            }
            set {
                this.amountCashOnDeliveryField = value;
                this.RaisePropertyChanged("AmountCashOnDelivery");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string Insurance {
            get {
                return this.insuranceField;
            }
            set {
                this.insuranceField = value;
                this.RaisePropertyChanged("Insurance");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string EMail {
            get {
                return this.eMailField;
            }
            set {
                this.eMailField = value;
                this.RaisePropertyChanged("EMail");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string FirstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
                this.RaisePropertyChanged("FirstName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
                this.RaisePropertyChanged("LastName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string CompanyName {
            get {
                return this.companyNameField;
            }
            set {
                this.companyNameField = value;
                this.RaisePropertyChanged("CompanyName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string FlatNumber {
            get {
                return this.flatNumberField;
            }
            set {
                this.flatNumberField = value;
                this.RaisePropertyChanged("FlatNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string PostCode {
            get {
                return this.postCodeField;
            }
            set {
                this.postCodeField = value;
                this.RaisePropertyChanged("PostCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string PhoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
                this.RaisePropertyChanged("PhoneNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string SenderEMail {
            get {
                return this.senderEMailField;
            }
            set {
                this.senderEMailField = value;
                this.RaisePropertyChanged("SenderEMail");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string SenderFirstName {
            get {
                return this.senderFirstNameField;
            }
            set {
                this.senderFirstNameField = value;
                this.RaisePropertyChanged("SenderFirstName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string SenderLastName {
            get {
                return this.senderLastNameField;
            }
            set {
                this.senderLastNameField = value;
                this.RaisePropertyChanged("SenderLastName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string SenderCompanyName {
            get {
                return this.senderCompanyNameField;
            }
            set {
                this.senderCompanyNameField = value;
                this.RaisePropertyChanged("SenderCompanyName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string SenderStreetName {
            get {
                return this.senderStreetNameField;
            }
            set {
                this.senderStreetNameField = value;
                this.RaisePropertyChanged("SenderStreetName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string SenderBuildingNumber {
            get {
                return this.senderBuildingNumberField;
            }
            set {
                this.senderBuildingNumberField = value;
                this.RaisePropertyChanged("SenderBuildingNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string SenderFlatNumber {
            get {
                return this.senderFlatNumberField;
            }
            set {
                this.senderFlatNumberField = value;
                this.RaisePropertyChanged("SenderFlatNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public string SenderCity {
            get {
                return this.senderCityField;
            }
            set {
                this.senderCityField = value;
                this.RaisePropertyChanged("SenderCity");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public string SenderPostCode {
            get {
                return this.senderPostCodeField;
            }
            set {
                this.senderPostCodeField = value;
                this.RaisePropertyChanged("SenderPostCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public string SenderPhoneNumber {
            get {
                return this.senderPhoneNumberField;
            }
            set {
                this.senderPhoneNumberField = value;
                this.RaisePropertyChanged("SenderPhoneNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public string SenderOrders {
            get {
                return this.senderOrdersField;
            }
            set {
                this.senderOrdersField = value;
                this.RaisePropertyChanged("SenderOrders");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public string ReturnDestinationCode {
            get {
                return this.returnDestinationCodeField;
            }
            set {
                this.returnDestinationCodeField = value;
                this.RaisePropertyChanged("ReturnDestinationCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public string ReturnEMail {
            get {
                return this.returnEMailField;
            }
            set {
                this.returnEMailField = value;
                this.RaisePropertyChanged("ReturnEMail");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public string ReturnFirstName {
            get {
                return this.returnFirstNameField;
            }
            set {
                this.returnFirstNameField = value;
                this.RaisePropertyChanged("ReturnFirstName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public string ReturnLastName {
            get {
                return this.returnLastNameField;
            }
            set {
                this.returnLastNameField = value;
                this.RaisePropertyChanged("ReturnLastName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public string ReturnCompanyName {
            get {
                return this.returnCompanyNameField;
            }
            set {
                this.returnCompanyNameField = value;
                this.RaisePropertyChanged("ReturnCompanyName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public string ReturnStreetName {
            get {
                return this.returnStreetNameField;
            }
            set {
                this.returnStreetNameField = value;
                this.RaisePropertyChanged("ReturnStreetName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public string ReturnBuildingNumber {
            get {
                return this.returnBuildingNumberField;
            }
            set {
                this.returnBuildingNumberField = value;
                this.RaisePropertyChanged("ReturnBuildingNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public string ReturnFlatNumber {
            get {
                return this.returnFlatNumberField;
            }
            set {
                this.returnFlatNumberField = value;
                this.RaisePropertyChanged("ReturnFlatNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        public string ReturnCity {
            get {
                return this.returnCityField;
            }
            set {
                this.returnCityField = value;
                this.RaisePropertyChanged("ReturnCity");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public string ReturnPostCode {
            get {
                return this.returnPostCodeField;
            }
            set {
                this.returnPostCodeField = value;
                this.RaisePropertyChanged("ReturnPostCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=41)]
        public string ReturnPhoneNumber {
            get {
                return this.returnPhoneNumberField;
            }
            set {
                this.returnPhoneNumberField = value;
                this.RaisePropertyChanged("ReturnPhoneNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=42)]
        public string ReturnPack {
            get {
                return this.returnPackField;
            }
            set {
                this.returnPackField = value;
                this.RaisePropertyChanged("ReturnPack");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=43)]
        public string TransferDescription {
            get {
                return this.transferDescriptionField;
            }
            set {
                this.transferDescriptionField = value;
                this.RaisePropertyChanged("TransferDescription");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=44)]
        public string PrintAdress {
            get {
                return this.printAdressField;
            }
            set {
                this.printAdressField = value;
                this.RaisePropertyChanged("PrintAdress");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=45)]
        public string ReturnAvailable {
            get {
                return this.returnAvailableField;
            }
            set {
                this.returnAvailableField = value;
                this.RaisePropertyChanged("ReturnAvailable");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=46)]
        public string ReturnQuantity {
            get {
                return this.returnQuantityField;
            }
            set {
                this.returnQuantityField = value;
                this.RaisePropertyChanged("ReturnQuantity");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=47)]
        public string PrintType {
            get {
                return this.printTypeField;
            }
            set {
                this.printTypeField = value;
                this.RaisePropertyChanged("PrintType");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://91.242.220.103/WebServicePwR")]
    public class BusinessPackAllegro : BusinessPack {
        
        private string allegroIdField;
        
        private string allegroOrderIdField;
        
        private string allegroCustomerLoginField;
        
        private string allegroTransactionIdField;
        
        private string allegroSellerIdField;
        
        private string allegroDealIdField;
        
        private string allegroDeliveryTypeField;
        
        private string allegroPaymentTypeField;
        
        private string allegroSendVerifiedField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string AllegroId {
            get {
                return this.allegroIdField;
            }
            set {
                this.allegroIdField = value;
                this.RaisePropertyChanged("AllegroId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string AllegroOrderId {
            get {
                return this.allegroOrderIdField;
            }
            set {
                this.allegroOrderIdField = value;
                this.RaisePropertyChanged("AllegroOrderId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string AllegroCustomerLogin {
            get {
                return this.allegroCustomerLoginField;
            }
            set {
                this.allegroCustomerLoginField = value;
                this.RaisePropertyChanged("AllegroCustomerLogin");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string AllegroTransactionId {
            get {
                return this.allegroTransactionIdField;
            }
            set {
                this.allegroTransactionIdField = value;
                this.RaisePropertyChanged("AllegroTransactionId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string AllegroSellerId {
            get {
                return this.allegroSellerIdField;
            }
            set {
                this.allegroSellerIdField = value;
                this.RaisePropertyChanged("AllegroSellerId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string AllegroDealId {
            get {
                return this.allegroDealIdField;
            }
            set {
                this.allegroDealIdField = value;
                this.RaisePropertyChanged("AllegroDealId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string AllegroDeliveryType {
            get {
                return this.allegroDeliveryTypeField;
            }
            set {
                this.allegroDeliveryTypeField = value;
                this.RaisePropertyChanged("AllegroDeliveryType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string AllegroPaymentType {
            get {
                return this.allegroPaymentTypeField;
            }
            set {
                this.allegroPaymentTypeField = value;
                this.RaisePropertyChanged("AllegroPaymentType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string AllegroSendVerified {
            get {
                return this.allegroSendVerifiedField;
            }
            set {
                this.allegroSendVerifiedField = value;
                this.RaisePropertyChanged("AllegroSendVerified");
            }
        }
    }
}

#pragma warning restore 1591

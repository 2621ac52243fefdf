namespace DorvaTor.External.Suus.API {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="cw")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public partial class FtlOrder : object, System.ComponentModel.INotifyPropertyChanged {
        
        private FtlOrderHeader headerField;

        private LineAddress[] linesAddressField;

        private AdditionalService[] additionalServicesField;

        public FtlOrderHeader header {
            get {
                return this.headerField;
            }
            set {
                this.headerField = value;
                this.RaisePropertyChanged("header");
            }
        }

        public LineAddress[] linesAddress {
            get {
                return this.linesAddressField;
            }
            set {
                this.linesAddressField = value;
                this.RaisePropertyChanged("linesAddress");
            }
        }

        public AdditionalService[] additionalServices {
            get {
                return this.additionalServicesField;
            }
            set {
                this.additionalServicesField = value;
                this.RaisePropertyChanged("additionalServices");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="cw")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public partial class AdditionalService : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string symbolField;

        private string int01Field;

        private decimal decimal1Field;
        
        private bool decimal1FieldSpecified;
        
        private decimal decimal2Field;
        
        private bool decimal2FieldSpecified;
        
        private bool bool1Field;
        
        private bool bool1FieldSpecified;
        
        private bool bool2Field;
        
        private bool bool2FieldSpecified;
        
        private string char1Field;
        
        private string varchar1Field;
        
        private string varchar2Field;
        
        private string varchar3Field;
        
        private string varchar4Field;
        
        private string varchar5Field;
        
        private string varchar6Field;
        
        private string varchar7Field;
        
        private string varchar8Field;
        
        private string varchar9Field;
        
        private string varchar10Field;
        
        private string varchar11Field;
        
        private string varchar12Field;
        
        private string varchar13Field;
        
        private string varchar14Field;
        
        private string varchar15Field;

        public string symbol {
            get {
                return this.symbolField;
            }
            set {
                this.symbolField = value;
                this.RaisePropertyChanged("symbol");
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string int01 {
            get {
                return this.int01Field;
            }
            set {
                this.int01Field = value;
                this.RaisePropertyChanged("int01");
            }
        }
        
        public decimal decimal1 {
            get {
                return this.decimal1Field;
            }
            set {
                this.decimal1Field = value;
                this.RaisePropertyChanged("decimal1");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool decimal1Specified {
            get {
                return this.decimal1FieldSpecified;
            }
            set {
                this.decimal1FieldSpecified = value;
                this.RaisePropertyChanged("decimal1Specified");
            }
        }
        
        public decimal decimal2 {
            get {
                return this.decimal2Field;
            }
            set {
                this.decimal2Field = value;
                this.RaisePropertyChanged("decimal2");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool decimal2Specified {
            get {
                return this.decimal2FieldSpecified;
            }
            set {
                this.decimal2FieldSpecified = value;
                this.RaisePropertyChanged("decimal2Specified");
            }
        }
        
        public bool bool1 {
            get {
                return this.bool1Field;
            }
            set {
                this.bool1Field = value;
                this.RaisePropertyChanged("bool1");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool bool1Specified {
            get {
                return this.bool1FieldSpecified;
            }
            set {
                this.bool1FieldSpecified = value;
                this.RaisePropertyChanged("bool1Specified");
            }
        }
        
        public bool bool2 {
            get {
                return this.bool2Field;
            }
            set {
                this.bool2Field = value;
                this.RaisePropertyChanged("bool2");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool bool2Specified {
            get {
                return this.bool2FieldSpecified;
            }
            set {
                this.bool2FieldSpecified = value;
                this.RaisePropertyChanged("bool2Specified");
            }
        }
        
        public string char1 {
            get {
                return this.char1Field;
            }
            set {
                this.char1Field = value;
                this.RaisePropertyChanged("char1");
            }
        }
        
        public string varchar1 {
            get {
                return this.varchar1Field;
            }
            set {
                this.varchar1Field = value;
                this.RaisePropertyChanged("varchar1");
            }
        }
        
        public string varchar2 {
            get {
                return this.varchar2Field;
            }
            set {
                this.varchar2Field = value;
                this.RaisePropertyChanged("varchar2");
            }
        }
        
        public string varchar3 {
            get {
                return this.varchar3Field;
            }
            set {
                this.varchar3Field = value;
                this.RaisePropertyChanged("varchar3");
            }
        }
        
        public string varchar4 {
            get {
                return this.varchar4Field;
            }
            set {
                this.varchar4Field = value;
                this.RaisePropertyChanged("varchar4");
            }
        }
        
        public string varchar5 {
            get {
                return this.varchar5Field;
            }
            set {
                this.varchar5Field = value;
                this.RaisePropertyChanged("varchar5");
            }
        }
        
        public string varchar6 {
            get {
                return this.varchar6Field;
            }
            set {
                this.varchar6Field = value;
                this.RaisePropertyChanged("varchar6");
            }
        }
        
        public string varchar7 {
            get {
                return this.varchar7Field;
            }
            set {
                this.varchar7Field = value;
                this.RaisePropertyChanged("varchar7");
            }
        }
        
        public string varchar8 {
            get {
                return this.varchar8Field;
            }
            set {
                this.varchar8Field = value;
                this.RaisePropertyChanged("varchar8");
            }
        }
        
        public string varchar9 {
            get {
                return this.varchar9Field;
            }
            set {
                this.varchar9Field = value;
                this.RaisePropertyChanged("varchar9");
            }
        }
        
        public string varchar10 {
            get {
                return this.varchar10Field;
            }
            set {
                this.varchar10Field = value;
                this.RaisePropertyChanged("varchar10");
            }
        }
        
        public string varchar11 {
            get {
                return this.varchar11Field;
            }
            set {
                this.varchar11Field = value;
                this.RaisePropertyChanged("varchar11");
            }
        }
        
        public string varchar12 {
            get {
                return this.varchar12Field;
            }
            set {
                this.varchar12Field = value;
                this.RaisePropertyChanged("varchar12");
            }
        }
        
        public string varchar13 {
            get {
                return this.varchar13Field;
            }
            set {
                this.varchar13Field = value;
                this.RaisePropertyChanged("varchar13");
            }
        }
        
        public string varchar14 {
            get {
                return this.varchar14Field;
            }
            set {
                this.varchar14Field = value;
                this.RaisePropertyChanged("varchar14");
            }
        }
        
        public string varchar15 {
            get {
                return this.varchar15Field;
            }
            set {
                this.varchar15Field = value;
                this.RaisePropertyChanged("varchar15");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="cw")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public partial class SeaLine : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string descriptionField;

        private decimal quantityField;

        private string symbolField;

        private decimal weightKgField;

        private decimal volumeM3Field;
        
        private bool volumeM3FieldSpecified;

        private string cnCodeField;

        private bool stackableField;
        
        private bool stackableFieldSpecified;
        
        private decimal lengthMField;
        
        private bool lengthMFieldSpecified;
        
        private decimal widthMField;
        
        private bool widthMFieldSpecified;
        
        private decimal heightMField;
        
        private bool heightMFieldSpecified;
        
        private string referenceField;
        
        private string containerTypeField;
        
        private string containerNumberField;
        
        private string remarksField;

        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("description");
            }
        }
        
        public decimal quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
                this.RaisePropertyChanged("quantity");
            }
        }
        
        public string symbol {
            get {
                return this.symbolField;
            }
            set {
                this.symbolField = value;
                this.RaisePropertyChanged("symbol");
            }
        }
        
        public decimal weightKg {
            get {
                return this.weightKgField;
            }
            set {
                this.weightKgField = value;
                this.RaisePropertyChanged("weightKg");
            }
        }
        
        public decimal volumeM3 {
            get {
                return this.volumeM3Field;
            }
            set {
                this.volumeM3Field = value;
                this.RaisePropertyChanged("volumeM3");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool volumeM3Specified {
            get {
                return this.volumeM3FieldSpecified;
            }
            set {
                this.volumeM3FieldSpecified = value;
                this.RaisePropertyChanged("volumeM3Specified");
            }
        }
        
        public string cnCode {
            get {
                return this.cnCodeField;
            }
            set {
                this.cnCodeField = value;
                this.RaisePropertyChanged("cnCode");
            }
        }
        
        public bool stackable {
            get {
                return this.stackableField;
            }
            set {
                this.stackableField = value;
                this.RaisePropertyChanged("stackable");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool stackableSpecified {
            get {
                return this.stackableFieldSpecified;
            }
            set {
                this.stackableFieldSpecified = value;
                this.RaisePropertyChanged("stackableSpecified");
            }
        }
        
        public decimal lengthM {
            get {
                return this.lengthMField;
            }
            set {
                this.lengthMField = value;
                this.RaisePropertyChanged("lengthM");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool lengthMSpecified {
            get {
                return this.lengthMFieldSpecified;
            }
            set {
                this.lengthMFieldSpecified = value;
                this.RaisePropertyChanged("lengthMSpecified");
            }
        }
        
        public decimal widthM {
            get {
                return this.widthMField;
            }
            set {
                this.widthMField = value;
                this.RaisePropertyChanged("widthM");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool widthMSpecified {
            get {
                return this.widthMFieldSpecified;
            }
            set {
                this.widthMFieldSpecified = value;
                this.RaisePropertyChanged("widthMSpecified");
            }
        }
        
        public decimal heightM {
            get {
                return this.heightMField;
            }
            set {
                this.heightMField = value;
                this.RaisePropertyChanged("heightM");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool heightMSpecified {
            get {
                return this.heightMFieldSpecified;
            }
            set {
                this.heightMFieldSpecified = value;
                this.RaisePropertyChanged("heightMSpecified");
            }
        }
        
        public string reference {
            get {
                return this.referenceField;
            }
            set {
                this.referenceField = value;
                this.RaisePropertyChanged("reference");
            }
        }
        
        public string containerType {
            get {
                return this.containerTypeField;
            }
            set {
                this.containerTypeField = value;
                this.RaisePropertyChanged("containerType");
            }
        }
        
        public string containerNumber {
            get {
                return this.containerNumberField;
            }
            set {
                this.containerNumberField = value;
                this.RaisePropertyChanged("containerNumber");
            }
        }
        
        public string remarks {
            get {
                return this.remarksField;
            }
            set {
                this.remarksField = value;
                this.RaisePropertyChanged("remarks");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="cw")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public partial class SeaOrderHeader : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string referenceField;

        private string reference2Field;

        private string orderTypeField;

        private System.DateTime readyDateField;
        
        private bool readyDateFieldSpecified;
        
        private string incotermsField;
        
        private string incotermsSiteField;
        
        private string costGroupField;
        
        private string orderIdField;
        
        private string ordererField;
        
        private string payerField;
        
        private string branchField;
        
        private string departmentField;
        
        private string wSKField;
        
        private string billOfLadingField;
        
        private decimal goodsValueField;
        
        private bool goodsValueFieldSpecified;
        
        private string mBLField;
        
        private string hBLField;
        
        private string portOfLoadingField;
        
        private string portOfUnloadingField;
        
        private string remarksField;

        public string reference {
            get {
                return this.referenceField;
            }
            set {
                this.referenceField = value;
                this.RaisePropertyChanged("reference");
            }
        }
        
        public string reference2 {
            get {
                return this.reference2Field;
            }
            set {
                this.reference2Field = value;
                this.RaisePropertyChanged("reference2");
            }
        }
        
        public string orderType {
            get {
                return this.orderTypeField;
            }
            set {
                this.orderTypeField = value;
                this.RaisePropertyChanged("orderType");
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(DataType="date")]
        public System.DateTime readyDate {
            get {
                return this.readyDateField;
            }
            set {
                this.readyDateField = value;
                this.RaisePropertyChanged("readyDate");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool readyDateSpecified {
            get {
                return this.readyDateFieldSpecified;
            }
            set {
                this.readyDateFieldSpecified = value;
                this.RaisePropertyChanged("readyDateSpecified");
            }
        }
        
        public string incoterms {
            get {
                return this.incotermsField;
            }
            set {
                this.incotermsField = value;
                this.RaisePropertyChanged("incoterms");
            }
        }
        
        public string incotermsSite {
            get {
                return this.incotermsSiteField;
            }
            set {
                this.incotermsSiteField = value;
                this.RaisePropertyChanged("incotermsSite");
            }
        }
        
        public string costGroup {
            get {
                return this.costGroupField;
            }
            set {
                this.costGroupField = value;
                this.RaisePropertyChanged("costGroup");
            }
        }
        
        public string orderId {
            get {
                return this.orderIdField;
            }
            set {
                this.orderIdField = value;
                this.RaisePropertyChanged("orderId");
            }
        }
        
        public string orderer {
            get {
                return this.ordererField;
            }
            set {
                this.ordererField = value;
                this.RaisePropertyChanged("orderer");
            }
        }
        
        public string payer {
            get {
                return this.payerField;
            }
            set {
                this.payerField = value;
                this.RaisePropertyChanged("payer");
            }
        }
        
        public string branch {
            get {
                return this.branchField;
            }
            set {
                this.branchField = value;
                this.RaisePropertyChanged("branch");
            }
        }
        
        public string department {
            get {
                return this.departmentField;
            }
            set {
                this.departmentField = value;
                this.RaisePropertyChanged("department");
            }
        }
        
        public string WSK {
            get {
                return this.wSKField;
            }
            set {
                this.wSKField = value;
                this.RaisePropertyChanged("WSK");
            }
        }
        
        public string billOfLading {
            get {
                return this.billOfLadingField;
            }
            set {
                this.billOfLadingField = value;
                this.RaisePropertyChanged("billOfLading");
            }
        }
        
        public decimal goodsValue {
            get {
                return this.goodsValueField;
            }
            set {
                this.goodsValueField = value;
                this.RaisePropertyChanged("goodsValue");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool goodsValueSpecified {
            get {
                return this.goodsValueFieldSpecified;
            }
            set {
                this.goodsValueFieldSpecified = value;
                this.RaisePropertyChanged("goodsValueSpecified");
            }
        }
        
        public string MBL {
            get {
                return this.mBLField;
            }
            set {
                this.mBLField = value;
                this.RaisePropertyChanged("MBL");
            }
        }
        
        public string HBL {
            get {
                return this.hBLField;
            }
            set {
                this.hBLField = value;
                this.RaisePropertyChanged("HBL");
            }
        }
        
        public string portOfLoading {
            get {
                return this.portOfLoadingField;
            }
            set {
                this.portOfLoadingField = value;
                this.RaisePropertyChanged("portOfLoading");
            }
        }
        
        public string portOfUnloading {
            get {
                return this.portOfUnloadingField;
            }
            set {
                this.portOfUnloadingField = value;
                this.RaisePropertyChanged("portOfUnloading");
            }
        }
        
        public string remarks {
            get {
                return this.remarksField;
            }
            set {
                this.remarksField = value;
                this.RaisePropertyChanged("remarks");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="cw")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public partial class SeaOrder : object, System.ComponentModel.INotifyPropertyChanged {
        
        private SeaOrderHeader headerField;

        private Address loadingAddressField;

        private Address unloadingAddressField;

        private Address shipperField;

        private Address consigneeField;

        private SeaLine[] seaLinesField;

        private AdditionalService[] additionalServicesField;

        public SeaOrderHeader header {
            get {
                return this.headerField;
            }
            set {
                this.headerField = value;
                this.RaisePropertyChanged("header");
            }
        }
        
        public Address loadingAddress {
            get {
                return this.loadingAddressField;
            }
            set {
                this.loadingAddressField = value;
                this.RaisePropertyChanged("loadingAddress");
            }
        }
        
        public Address unloadingAddress {
            get {
                return this.unloadingAddressField;
            }
            set {
                this.unloadingAddressField = value;
                this.RaisePropertyChanged("unloadingAddress");
            }
        }
        
        public Address shipper {
            get {
                return this.shipperField;
            }
            set {
                this.shipperField = value;
                this.RaisePropertyChanged("shipper");
            }
        }
        
        public Address consignee {
            get {
                return this.consigneeField;
            }
            set {
                this.consigneeField = value;
                this.RaisePropertyChanged("consignee");
            }
        }
        
        public SeaLine[] seaLines {
            get {
                return this.seaLinesField;
            }
            set {
                this.seaLinesField = value;
                this.RaisePropertyChanged("seaLines");
            }
        }
        
        public AdditionalService[] additionalServices {
            get {
                return this.additionalServicesField;
            }
            set {
                this.additionalServicesField = value;
                this.RaisePropertyChanged("additionalServices");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="cw")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public partial class Address : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string nameField;

        private string streetField;

        private string streetNoField;

        private string postCodeField;

        private string cityField;

        private string countryField;

        private string emailField;

        private string phoneField;

        private string mobilePhoneField;

        private string personField;

        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("name");
            }
        }
        
        public string street {
            get {
                return this.streetField;
            }
            set {
                this.streetField = value;
                this.RaisePropertyChanged("street");
            }
        }
        
        public string streetNo {
            get {
                return this.streetNoField;
            }
            set {
                this.streetNoField = value;
                this.RaisePropertyChanged("streetNo");
            }
        }
        
        public string postCode {
            get {
                return this.postCodeField;
            }
            set {
                this.postCodeField = value;
                this.RaisePropertyChanged("postCode");
            }
        }
        
        public string city {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
                this.RaisePropertyChanged("city");
            }
        }
        
        public string country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
                this.RaisePropertyChanged("country");
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute("e-mail")]
        public string email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
                this.RaisePropertyChanged("email");
            }
        }
        
        public string phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
                this.RaisePropertyChanged("phone");
            }
        }
        
        public string mobilePhone {
            get {
                return this.mobilePhoneField;
            }
            set {
                this.mobilePhoneField = value;
                this.RaisePropertyChanged("mobilePhone");
            }
        }
        
        public string person {
            get {
                return this.personField;
            }
            set {
                this.personField = value;
                this.RaisePropertyChanged("person");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="cw")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public partial class AirOrderHeader : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string referenceField;

        private System.DateTime loadingDateField;
        
        private bool loadingDateFieldSpecified;
        
        private System.DateTime unloadingDateField;
        
        private bool unloadingDateFieldSpecified;
        
        private string descriptionOfGoodsField;
        
        private string remarksField;
        
        private string incotermsField;
        
        private string costGroupField;
        
        private string orderIdField;
        
        private string ordererField;
        
        private string branchField;
        
        private string departmentField;
        
        private string mawbField;
        
        private string hawbField;

        public string reference {
            get {
                return this.referenceField;
            }
            set {
                this.referenceField = value;
                this.RaisePropertyChanged("reference");
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(DataType="date")]
        public System.DateTime loadingDate {
            get {
                return this.loadingDateField;
            }
            set {
                this.loadingDateField = value;
                this.RaisePropertyChanged("loadingDate");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool loadingDateSpecified {
            get {
                return this.loadingDateFieldSpecified;
            }
            set {
                this.loadingDateFieldSpecified = value;
                this.RaisePropertyChanged("loadingDateSpecified");
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(DataType="date")]
        public System.DateTime unloadingDate {
            get {
                return this.unloadingDateField;
            }
            set {
                this.unloadingDateField = value;
                this.RaisePropertyChanged("unloadingDate");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool unloadingDateSpecified {
            get {
                return this.unloadingDateFieldSpecified;
            }
            set {
                this.unloadingDateFieldSpecified = value;
                this.RaisePropertyChanged("unloadingDateSpecified");
            }
        }
        
        public string descriptionOfGoods {
            get {
                return this.descriptionOfGoodsField;
            }
            set {
                this.descriptionOfGoodsField = value;
                this.RaisePropertyChanged("descriptionOfGoods");
            }
        }
        
        public string remarks {
            get {
                return this.remarksField;
            }
            set {
                this.remarksField = value;
                this.RaisePropertyChanged("remarks");
            }
        }
        
        public string incoterms {
            get {
                return this.incotermsField;
            }
            set {
                this.incotermsField = value;
                this.RaisePropertyChanged("incoterms");
            }
        }
        
        public string costGroup {
            get {
                return this.costGroupField;
            }
            set {
                this.costGroupField = value;
                this.RaisePropertyChanged("costGroup");
            }
        }
        
        public string orderId {
            get {
                return this.orderIdField;
            }
            set {
                this.orderIdField = value;
                this.RaisePropertyChanged("orderId");
            }
        }
        
        public string orderer {
            get {
                return this.ordererField;
            }
            set {
                this.ordererField = value;
                this.RaisePropertyChanged("orderer");
            }
        }
        
        public string branch {
            get {
                return this.branchField;
            }
            set {
                this.branchField = value;
                this.RaisePropertyChanged("branch");
            }
        }
        
        public string department {
            get {
                return this.departmentField;
            }
            set {
                this.departmentField = value;
                this.RaisePropertyChanged("department");
            }
        }
        
        public string mawb {
            get {
                return this.mawbField;
            }
            set {
                this.mawbField = value;
                this.RaisePropertyChanged("mawb");
            }
        }
        
        public string hawb {
            get {
                return this.hawbField;
            }
            set {
                this.hawbField = value;
                this.RaisePropertyChanged("hawb");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="cw")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public partial class AirOrder : object, System.ComponentModel.INotifyPropertyChanged {
        
        private AirOrderHeader headerField;

        private Address loadingAddressField;

        private Address unloadingAddressField;

        private Address shipperField;

        private Address consigneeField;

        private Package[] packagesField;

        private AdditionalService[] additionalServicesField;

        public AirOrderHeader header {
            get {
                return this.headerField;
            }
            set {
                this.headerField = value;
                this.RaisePropertyChanged("header");
            }
        }
        
        public Address loadingAddress {
            get {
                return this.loadingAddressField;
            }
            set {
                this.loadingAddressField = value;
                this.RaisePropertyChanged("loadingAddress");
            }
        }
        
        public Address unloadingAddress {
            get {
                return this.unloadingAddressField;
            }
            set {
                this.unloadingAddressField = value;
                this.RaisePropertyChanged("unloadingAddress");
            }
        }
        
        public Address shipper {
            get {
                return this.shipperField;
            }
            set {
                this.shipperField = value;
                this.RaisePropertyChanged("shipper");
            }
        }
        
        public Address consignee {
            get {
                return this.consigneeField;
            }
            set {
                this.consigneeField = value;
                this.RaisePropertyChanged("consignee");
            }
        }
        
        public Package[] packages {
            get {
                return this.packagesField;
            }
            set {
                this.packagesField = value;
                this.RaisePropertyChanged("packages");
            }
        }
        
        public AdditionalService[] additionalServices {
            get {
                return this.additionalServicesField;
            }
            set {
                this.additionalServicesField = value;
                this.RaisePropertyChanged("additionalServices");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="cw")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public partial class Package : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string symbolField;

        private string quantityField;

        private decimal weightKgField;

        private string lenghtCmField;

        private string widthCmField;

        private string heightCmField;

        private string returnableField;

        private string stackableField;

        public string symbol {
            get {
                return this.symbolField;
            }
            set {
                this.symbolField = value;
                this.RaisePropertyChanged("symbol");
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
                this.RaisePropertyChanged("quantity");
            }
        }
        
        public decimal weightKg {
            get {
                return this.weightKgField;
            }
            set {
                this.weightKgField = value;
                this.RaisePropertyChanged("weightKg");
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string lenghtCm {
            get {
                return this.lenghtCmField;
            }
            set {
                this.lenghtCmField = value;
                this.RaisePropertyChanged("lenghtCm");
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string widthCm {
            get {
                return this.widthCmField;
            }
            set {
                this.widthCmField = value;
                this.RaisePropertyChanged("widthCm");
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string heightCm {
            get {
                return this.heightCmField;
            }
            set {
                this.heightCmField = value;
                this.RaisePropertyChanged("heightCm");
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string returnable {
            get {
                return this.returnableField;
            }
            set {
                this.returnableField = value;
                this.RaisePropertyChanged("returnable");
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string stackable {
            get {
                return this.stackableField;
            }
            set {
                this.stackableField = value;
                this.RaisePropertyChanged("stackable");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="cw")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public partial class ErrorCodesResult : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string codeField;

        private string messageField;

        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
                this.RaisePropertyChanged("code");
            }
        }
        
        public string message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
                this.RaisePropertyChanged("message");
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
}

#pragma warning disable
namespace DorvaTor.External.Gls.Ade2Test {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl")]
    public class cCustomsDeclaration : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string ename1Field;
        
        private string ename2Field;
        
        private string ename3Field;
        
        private string ecountryField;
        
        private string ezipcodeField;
        
        private string ecityField;
        
        private string estreetField;
        
        private string ephoneField;
        
        private string econtactField;
        
        private string etaxidField;
        
        private string eeoriField;
        
        private string ebnField;
        
        private string iname1Field;
        
        private string iname2Field;
        
        private string iname3Field;
        
        private string icountryField;
        
        private string izipcodeField;
        
        private string icityField;
        
        private string istreetField;
        
        private string iphoneField;
        
        private string icontactField;
        
        private string itaxidField;
        
        private string ieoriField;
        
        private int reasonField;
        
        private string invoice_numField;
        
        private System.DateTime invoice_dateField;
        
        private bool invoice_dateFieldSpecified;
        
        private string invoice_currField;
        
        private float invoice_valueField;
        
        private float weight_gross_totalField;
        
        private bool weight_gross_totalFieldSpecified;
        
        private string incotermField;
        
        private string mrnField;
        
        private cCustomsAttachedFile[] attachmentsField;
        
        private cCustomsArticle[] articlesField;

        public string ename1 {
            get {
                return this.ename1Field;
            }
            set {
                this.ename1Field = value;
                this.RaisePropertyChanged("ename1");
            }
        }
        
        public string ename2 {
            get {
                return this.ename2Field;
            }
            set {
                this.ename2Field = value;
                this.RaisePropertyChanged("ename2");
            }
        }
        
        public string ename3 {
            get {
                return this.ename3Field;
            }
            set {
                this.ename3Field = value;
                this.RaisePropertyChanged("ename3");
            }
        }
        
        public string ecountry {
            get {
                return this.ecountryField;
            }
            set {
                this.ecountryField = value;
                this.RaisePropertyChanged("ecountry");
            }
        }
        
        public string ezipcode {
            get {
                return this.ezipcodeField;
            }
            set {
                this.ezipcodeField = value;
                this.RaisePropertyChanged("ezipcode");
            }
        }
        
        public string ecity {
            get {
                return this.ecityField;
            }
            set {
                this.ecityField = value;
                this.RaisePropertyChanged("ecity");
            }
        }
        
        public string estreet {
            get {
                return this.estreetField;
            }
            set {
                this.estreetField = value;
                this.RaisePropertyChanged("estreet");
            }
        }
        
        public string ephone {
            get {
                return this.ephoneField;
            }
            set {
                this.ephoneField = value;
                this.RaisePropertyChanged("ephone");
            }
        }
        
        public string econtact {
            get {
                return this.econtactField;
            }
            set {
                this.econtactField = value;
                this.RaisePropertyChanged("econtact");
            }
        }
        
        public string etaxid {
            get {
                return this.etaxidField;
            }
            set {
                this.etaxidField = value;
                this.RaisePropertyChanged("etaxid");
            }
        }
        
        public string eeori {
            get {
                return this.eeoriField;
            }
            set {
                this.eeoriField = value;
                this.RaisePropertyChanged("eeori");
            }
        }
        
        public string ebn {
            get {
                return this.ebnField;
            }
            set {
                this.ebnField = value;
                this.RaisePropertyChanged("ebn");
            }
        }
        
        public string iname1 {
            get {
                return this.iname1Field;
            }
            set {
                this.iname1Field = value;
                this.RaisePropertyChanged("iname1");
            }
        }
        
        public string iname2 {
            get {
                return this.iname2Field;
            }
            set {
                this.iname2Field = value;
                this.RaisePropertyChanged("iname2");
            }
        }
        
        public string iname3 {
            get {
                return this.iname3Field;
            }
            set {
                this.iname3Field = value;
                this.RaisePropertyChanged("iname3");
            }
        }
        
        public string icountry {
            get {
                return this.icountryField;
            }
            set {
                this.icountryField = value;
                this.RaisePropertyChanged("icountry");
            }
        }
        
        public string izipcode {
            get {
                return this.izipcodeField;
            }
            set {
                this.izipcodeField = value;
                this.RaisePropertyChanged("izipcode");
            }
        }
        
        public string icity {
            get {
                return this.icityField;
            }
            set {
                this.icityField = value;
                this.RaisePropertyChanged("icity");
            }
        }
        
        public string istreet {
            get {
                return this.istreetField;
            }
            set {
                this.istreetField = value;
                this.RaisePropertyChanged("istreet");
            }
        }
        
        public string iphone {
            get {
                return this.iphoneField;
            }
            set {
                this.iphoneField = value;
                this.RaisePropertyChanged("iphone");
            }
        }
        
        public string icontact {
            get {
                return this.icontactField;
            }
            set {
                this.icontactField = value;
                this.RaisePropertyChanged("icontact");
            }
        }
        
        public string itaxid {
            get {
                return this.itaxidField;
            }
            set {
                this.itaxidField = value;
                this.RaisePropertyChanged("itaxid");
            }
        }
        
        public string ieori {
            get {
                return this.ieoriField;
            }
            set {
                this.ieoriField = value;
                this.RaisePropertyChanged("ieori");
            }
        }
        
        public int reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
                this.RaisePropertyChanged("reason");
            }
        }
        
        public string invoice_num {
            get {
                return this.invoice_numField;
            }
            set {
                this.invoice_numField = value;
                this.RaisePropertyChanged("invoice_num");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime invoice_date {
            get {
                return this.invoice_dateField;
            }
            set {
                this.invoice_dateField = value;
                this.RaisePropertyChanged("invoice_date");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool invoice_dateSpecified {
            get {
                return this.invoice_dateFieldSpecified;
            }
            set {
                this.invoice_dateFieldSpecified = value;
                this.RaisePropertyChanged("invoice_dateSpecified");
            }
        }
        
        public string invoice_curr {
            get {
                return this.invoice_currField;
            }
            set {
                this.invoice_currField = value;
                this.RaisePropertyChanged("invoice_curr");
            }
        }
        
        public float invoice_value {
            get {
                return this.invoice_valueField;
            }
            set {
                this.invoice_valueField = value;
                this.RaisePropertyChanged("invoice_value");
            }
        }
        
        public float weight_gross_total {
            get {
                return this.weight_gross_totalField;
            }
            set {
                this.weight_gross_totalField = value;
                this.RaisePropertyChanged("weight_gross_total");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool weight_gross_totalSpecified {
            get {
                return this.weight_gross_totalFieldSpecified;
            }
            set {
                this.weight_gross_totalFieldSpecified = value;
                this.RaisePropertyChanged("weight_gross_totalSpecified");
            }
        }
        
        public string incoterm {
            get {
                return this.incotermField;
            }
            set {
                this.incotermField = value;
                this.RaisePropertyChanged("incoterm");
            }
        }
        
        public string mrn {
            get {
                return this.mrnField;
            }
            set {
                this.mrnField = value;
                this.RaisePropertyChanged("mrn");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("items", IsNullable=false)]
        public cCustomsAttachedFile[] attachments {
            get {
                return this.attachmentsField;
            }
            set {
                this.attachmentsField = value;
                this.RaisePropertyChanged("attachments");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("items", IsNullable=false)]
        public cCustomsArticle[] articles {
            get {
                return this.articlesField;
            }
            set {
                this.articlesField = value;
                this.RaisePropertyChanged("articles");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl")]
    public class cConsignExt : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string rname1Field;
        
        private string rname2Field;
        
        private string rname3Field;
        
        private string rcountryField;
        
        private string rzipcodeField;
        
        private string rcityField;
        
        private string rstreetField;
        
        private string rphoneField;
        
        private string rcontactField;
        
        private string referencesField;
        
        private string notesField;
        
        private int quantityField;
        
        private bool quantityFieldSpecified;
        
        private float weightField;
        
        private bool weightFieldSpecified;
        
        private System.DateTime dateField;
        
        private bool dateFieldSpecified;
        
        private string pfcField;
        
        private cSenderAddress sendaddrField;
        
        private string srv_adeField;
        
        private cServicesBool srv_boolField;
        
        private cServiceDAW srv_dawField;
        
        private cServiceIDENT srv_identField;
        
        private cServicePPE srv_ppeField;
        
        private cServiceSDS srv_sdsField;
        
        private cParcel[] parcelsField;
        
        private cCustomsDeclaration customs_decField;

        public string rname1 {
            get {
                return this.rname1Field;
            }
            set {
                this.rname1Field = value;
                this.RaisePropertyChanged("rname1");
            }
        }
        
        public string rname2 {
            get {
                return this.rname2Field;
            }
            set {
                this.rname2Field = value;
                this.RaisePropertyChanged("rname2");
            }
        }
        
        public string rname3 {
            get {
                return this.rname3Field;
            }
            set {
                this.rname3Field = value;
                this.RaisePropertyChanged("rname3");
            }
        }
        
        public string rcountry {
            get {
                return this.rcountryField;
            }
            set {
                this.rcountryField = value;
                this.RaisePropertyChanged("rcountry");
            }
        }
        
        public string rzipcode {
            get {
                return this.rzipcodeField;
            }
            set {
                this.rzipcodeField = value;
                this.RaisePropertyChanged("rzipcode");
            }
        }
        
        public string rcity {
            get {
                return this.rcityField;
            }
            set {
                this.rcityField = value;
                this.RaisePropertyChanged("rcity");
            }
        }
        
        public string rstreet {
            get {
                return this.rstreetField;
            }
            set {
                this.rstreetField = value;
                this.RaisePropertyChanged("rstreet");
            }
        }
        
        public string rphone {
            get {
                return this.rphoneField;
            }
            set {
                this.rphoneField = value;
                this.RaisePropertyChanged("rphone");
            }
        }
        
        public string rcontact {
            get {
                return this.rcontactField;
            }
            set {
                this.rcontactField = value;
                this.RaisePropertyChanged("rcontact");
            }
        }
        
        public string references {
            get {
                return this.referencesField;
            }
            set {
                this.referencesField = value;
                this.RaisePropertyChanged("references");
            }
        }
        
        public string notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
                this.RaisePropertyChanged("notes");
            }
        }
        
        public int quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
                this.RaisePropertyChanged("quantity");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool quantitySpecified {
            get {
                return this.quantityFieldSpecified;
            }
            set {
                this.quantityFieldSpecified = value;
                this.RaisePropertyChanged("quantitySpecified");
            }
        }
        
        public float weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
                this.RaisePropertyChanged("weight");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool weightSpecified {
            get {
                return this.weightFieldSpecified;
            }
            set {
                this.weightFieldSpecified = value;
                this.RaisePropertyChanged("weightSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
                this.RaisePropertyChanged("date");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dateSpecified {
            get {
                return this.dateFieldSpecified;
            }
            set {
                this.dateFieldSpecified = value;
                this.RaisePropertyChanged("dateSpecified");
            }
        }
        
        public string pfc {
            get {
                return this.pfcField;
            }
            set {
                this.pfcField = value;
                this.RaisePropertyChanged("pfc");
            }
        }
        
        public cSenderAddress sendaddr {
            get {
                return this.sendaddrField;
            }
            set {
                this.sendaddrField = value;
                this.RaisePropertyChanged("sendaddr");
            }
        }
        
        public string srv_ade {
            get {
                return this.srv_adeField;
            }
            set {
                this.srv_adeField = value;
                this.RaisePropertyChanged("srv_ade");
            }
        }
        
        public cServicesBool srv_bool {
            get {
                return this.srv_boolField;
            }
            set {
                this.srv_boolField = value;
                this.RaisePropertyChanged("srv_bool");
            }
        }
        
        public cServiceDAW srv_daw {
            get {
                return this.srv_dawField;
            }
            set {
                this.srv_dawField = value;
                this.RaisePropertyChanged("srv_daw");
            }
        }
        
        public cServiceIDENT srv_ident {
            get {
                return this.srv_identField;
            }
            set {
                this.srv_identField = value;
                this.RaisePropertyChanged("srv_ident");
            }
        }
        
        public cServicePPE srv_ppe {
            get {
                return this.srv_ppeField;
            }
            set {
                this.srv_ppeField = value;
                this.RaisePropertyChanged("srv_ppe");
            }
        }
        
        public cServiceSDS srv_sds {
            get {
                return this.srv_sdsField;
            }
            set {
                this.srv_sdsField = value;
                this.RaisePropertyChanged("srv_sds");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("items", IsNullable=false)]
        public cParcel[] parcels {
            get {
                return this.parcelsField;
            }
            set {
                this.parcelsField = value;
                this.RaisePropertyChanged("parcels");
            }
        }
        
        public cCustomsDeclaration customs_dec {
            get {
                return this.customs_decField;
            }
            set {
                this.customs_decField = value;
                this.RaisePropertyChanged("customs_dec");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl")]
    public class cSenderAddress : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string name1Field;
        
        private string name2Field;
        
        private string name3Field;
        
        private string countryField;
        
        private string zipcodeField;
        
        private string cityField;
        
        private string streetField;

        public string name1 {
            get {
                return this.name1Field;
            }
            set {
                this.name1Field = value;
                this.RaisePropertyChanged("name1");
            }
        }
        
        public string name2 {
            get {
                return this.name2Field;
            }
            set {
                this.name2Field = value;
                this.RaisePropertyChanged("name2");
            }
        }
        
        public string name3 {
            get {
                return this.name3Field;
            }
            set {
                this.name3Field = value;
                this.RaisePropertyChanged("name3");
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
        
        public string zipcode {
            get {
                return this.zipcodeField;
            }
            set {
                this.zipcodeField = value;
                this.RaisePropertyChanged("zipcode");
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
        
        public string street {
            get {
                return this.streetField;
            }
            set {
                this.streetField = value;
                this.RaisePropertyChanged("street");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl")]
    public class cServiceDAW : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string nameField;
        
        private string buildingField;
        
        private string floorField;
        
        private string roomField;
        
        private string phoneField;
        
        private string altrecField;

        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("name");
            }
        }
        
        public string building {
            get {
                return this.buildingField;
            }
            set {
                this.buildingField = value;
                this.RaisePropertyChanged("building");
            }
        }
        
        public string floor {
            get {
                return this.floorField;
            }
            set {
                this.floorField = value;
                this.RaisePropertyChanged("floor");
            }
        }
        
        public string room {
            get {
                return this.roomField;
            }
            set {
                this.roomField = value;
                this.RaisePropertyChanged("room");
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
        
        public string altrec {
            get {
                return this.altrecField;
            }
            set {
                this.altrecField = value;
                this.RaisePropertyChanged("altrec");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl")]
    public class cServiceIDENT : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string nameField;
        
        private string countryField;
        
        private string zipcodeField;
        
        private string cityField;
        
        private string streetField;
        
        private System.DateTime date_birthField;
        
        private bool date_birthFieldSpecified;
        
        private string identityField;
        
        private int ident_doctypeField;
        
        private bool ident_doctypeFieldSpecified;
        
        private string nationField;
        
        private int spagesField;
        
        private bool spagesFieldSpecified;
        
        private int ssignField;
        
        private bool ssignFieldSpecified;
        
        private int sdealsendField;
        
        private bool sdealsendFieldSpecified;
        
        private int sdealrecField;
        
        private bool sdealrecFieldSpecified;

        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("name");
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
        
        public string zipcode {
            get {
                return this.zipcodeField;
            }
            set {
                this.zipcodeField = value;
                this.RaisePropertyChanged("zipcode");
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
        
        public string street {
            get {
                return this.streetField;
            }
            set {
                this.streetField = value;
                this.RaisePropertyChanged("street");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime date_birth {
            get {
                return this.date_birthField;
            }
            set {
                this.date_birthField = value;
                this.RaisePropertyChanged("date_birth");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool date_birthSpecified {
            get {
                return this.date_birthFieldSpecified;
            }
            set {
                this.date_birthFieldSpecified = value;
                this.RaisePropertyChanged("date_birthSpecified");
            }
        }
        
        public string identity {
            get {
                return this.identityField;
            }
            set {
                this.identityField = value;
                this.RaisePropertyChanged("identity");
            }
        }
        
        public int ident_doctype {
            get {
                return this.ident_doctypeField;
            }
            set {
                this.ident_doctypeField = value;
                this.RaisePropertyChanged("ident_doctype");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ident_doctypeSpecified {
            get {
                return this.ident_doctypeFieldSpecified;
            }
            set {
                this.ident_doctypeFieldSpecified = value;
                this.RaisePropertyChanged("ident_doctypeSpecified");
            }
        }
        
        public string nation {
            get {
                return this.nationField;
            }
            set {
                this.nationField = value;
                this.RaisePropertyChanged("nation");
            }
        }
        
        public int spages {
            get {
                return this.spagesField;
            }
            set {
                this.spagesField = value;
                this.RaisePropertyChanged("spages");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool spagesSpecified {
            get {
                return this.spagesFieldSpecified;
            }
            set {
                this.spagesFieldSpecified = value;
                this.RaisePropertyChanged("spagesSpecified");
            }
        }
        
        public int ssign {
            get {
                return this.ssignField;
            }
            set {
                this.ssignField = value;
                this.RaisePropertyChanged("ssign");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ssignSpecified {
            get {
                return this.ssignFieldSpecified;
            }
            set {
                this.ssignFieldSpecified = value;
                this.RaisePropertyChanged("ssignSpecified");
            }
        }
        
        public int sdealsend {
            get {
                return this.sdealsendField;
            }
            set {
                this.sdealsendField = value;
                this.RaisePropertyChanged("sdealsend");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sdealsendSpecified {
            get {
                return this.sdealsendFieldSpecified;
            }
            set {
                this.sdealsendFieldSpecified = value;
                this.RaisePropertyChanged("sdealsendSpecified");
            }
        }
        
        public int sdealrec {
            get {
                return this.sdealrecField;
            }
            set {
                this.sdealrecField = value;
                this.RaisePropertyChanged("sdealrec");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sdealrecSpecified {
            get {
                return this.sdealrecFieldSpecified;
            }
            set {
                this.sdealrecFieldSpecified = value;
                this.RaisePropertyChanged("sdealrecSpecified");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl")]
    public class cServicePPE : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string sname1Field;
        
        private string sname2Field;
        
        private string sname3Field;
        
        private string scountryField;
        
        private string szipcodeField;
        
        private string scityField;
        
        private string sstreetField;
        
        private string sphoneField;
        
        private string scontactField;
        
        private string rname1Field;
        
        private string rname2Field;
        
        private string rname3Field;
        
        private string rcountryField;
        
        private string rzipcodeField;
        
        private string rcityField;
        
        private string rstreetField;
        
        private string rphoneField;
        
        private string rcontactField;
        
        private string referencesField;
        
        private float weightField;
        
        private bool weightFieldSpecified;

        public string sname1 {
            get {
                return this.sname1Field;
            }
            set {
                this.sname1Field = value;
                this.RaisePropertyChanged("sname1");
            }
        }
        
        public string sname2 {
            get {
                return this.sname2Field;
            }
            set {
                this.sname2Field = value;
                this.RaisePropertyChanged("sname2");
            }
        }
        
        public string sname3 {
            get {
                return this.sname3Field;
            }
            set {
                this.sname3Field = value;
                this.RaisePropertyChanged("sname3");
            }
        }
        
        public string scountry {
            get {
                return this.scountryField;
            }
            set {
                this.scountryField = value;
                this.RaisePropertyChanged("scountry");
            }
        }
        
        public string szipcode {
            get {
                return this.szipcodeField;
            }
            set {
                this.szipcodeField = value;
                this.RaisePropertyChanged("szipcode");
            }
        }
        
        public string scity {
            get {
                return this.scityField;
            }
            set {
                this.scityField = value;
                this.RaisePropertyChanged("scity");
            }
        }
        
        public string sstreet {
            get {
                return this.sstreetField;
            }
            set {
                this.sstreetField = value;
                this.RaisePropertyChanged("sstreet");
            }
        }
        
        public string sphone {
            get {
                return this.sphoneField;
            }
            set {
                this.sphoneField = value;
                this.RaisePropertyChanged("sphone");
            }
        }
        
        public string scontact {
            get {
                return this.scontactField;
            }
            set {
                this.scontactField = value;
                this.RaisePropertyChanged("scontact");
            }
        }
        
        public string rname1 {
            get {
                return this.rname1Field;
            }
            set {
                this.rname1Field = value;
                this.RaisePropertyChanged("rname1");
            }
        }
        
        public string rname2 {
            get {
                return this.rname2Field;
            }
            set {
                this.rname2Field = value;
                this.RaisePropertyChanged("rname2");
            }
        }
        
        public string rname3 {
            get {
                return this.rname3Field;
            }
            set {
                this.rname3Field = value;
                this.RaisePropertyChanged("rname3");
            }
        }
        
        public string rcountry {
            get {
                return this.rcountryField;
            }
            set {
                this.rcountryField = value;
                this.RaisePropertyChanged("rcountry");
            }
        }
        
        public string rzipcode {
            get {
                return this.rzipcodeField;
            }
            set {
                this.rzipcodeField = value;
                this.RaisePropertyChanged("rzipcode");
            }
        }
        
        public string rcity {
            get {
                return this.rcityField;
            }
            set {
                this.rcityField = value;
                this.RaisePropertyChanged("rcity");
            }
        }
        
        public string rstreet {
            get {
                return this.rstreetField;
            }
            set {
                this.rstreetField = value;
                this.RaisePropertyChanged("rstreet");
            }
        }
        
        public string rphone {
            get {
                return this.rphoneField;
            }
            set {
                this.rphoneField = value;
                this.RaisePropertyChanged("rphone");
            }
        }
        
        public string rcontact {
            get {
                return this.rcontactField;
            }
            set {
                this.rcontactField = value;
                this.RaisePropertyChanged("rcontact");
            }
        }
        
        public string references {
            get {
                return this.referencesField;
            }
            set {
                this.referencesField = value;
                this.RaisePropertyChanged("references");
            }
        }
        
        public float weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
                this.RaisePropertyChanged("weight");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool weightSpecified {
            get {
                return this.weightFieldSpecified;
            }
            set {
                this.weightFieldSpecified = value;
                this.RaisePropertyChanged("weightSpecified");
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

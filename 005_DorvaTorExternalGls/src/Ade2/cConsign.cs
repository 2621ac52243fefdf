#pragma warning disable
namespace DorvaTor.External.Gls.Ade2 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://adeplus.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl")]
    public class cConsign : object, System.ComponentModel.INotifyPropertyChanged {
        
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
#pragma warning restore

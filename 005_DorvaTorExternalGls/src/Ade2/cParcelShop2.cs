namespace DorvaTor.External.Gls.Ade2 {
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="https://adeplus.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl")]
    public partial class cParcelShop2 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string idField;
        
        private string name1Field;
        
        private string name2Field;
        
        private string name3Field;
        
        private string countryField;
        
        private string zipcodeField;
        
        private string cityField;
        
        private string streetField;
        
        private string phoneField;
        
        private string emailField;
        
        private float gps_latiField;
        
        private bool gps_latiFieldSpecified;
        
        private float gps_longField;
        
        private bool gps_longFieldSpecified;
        
        private cParcelShop2OpeningHours[] openingField;
        
        private cParcelShop2Holidays[] holidaysField;
        
        private cParcelShop2Payment[] paymentsField;
        
        private cParcelShop2Group[] groupsField;
        
        private cParcelShop2Service[] servicesField;
        
        private cParcelShop2Valid[] validityField;
        
        private cParcelShop2Desc[] descField;
        
        private cParcelShop2Info[] infoField;
        
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("id");
            }
        }
        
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
        
        public string phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
                this.RaisePropertyChanged("phone");
            }
        }
        
        public string email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
                this.RaisePropertyChanged("email");
            }
        }
        
        public float gps_lati {
            get {
                return this.gps_latiField;
            }
            set {
                this.gps_latiField = value;
                this.RaisePropertyChanged("gps_lati");
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool gps_latiSpecified {
            get {
                return this.gps_latiFieldSpecified;
            }
            set {
                this.gps_latiFieldSpecified = value;
                this.RaisePropertyChanged("gps_latiSpecified");
            }
        }
        
        public float gps_long {
            get {
                return this.gps_longField;
            }
            set {
                this.gps_longField = value;
                this.RaisePropertyChanged("gps_long");
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool gps_longSpecified {
            get {
                return this.gps_longFieldSpecified;
            }
            set {
                this.gps_longFieldSpecified = value;
                this.RaisePropertyChanged("gps_longSpecified");
            }
        }
        
        [XmlArrayItemAttribute("items", IsNullable=false)]
        public cParcelShop2OpeningHours[] opening {
            get {
                return this.openingField;
            }
            set {
                this.openingField = value;
                this.RaisePropertyChanged("opening");
            }
        }
        
        [XmlArrayItemAttribute("items", IsNullable=false)]
        public cParcelShop2Holidays[] holidays {
            get {
                return this.holidaysField;
            }
            set {
                this.holidaysField = value;
                this.RaisePropertyChanged("holidays");
            }
        }
        
        [XmlArrayItemAttribute("items", IsNullable=false)]
        public cParcelShop2Payment[] payments {
            get {
                return this.paymentsField;
            }
            set {
                this.paymentsField = value;
                this.RaisePropertyChanged("payments");
            }
        }
        
        [XmlArrayItemAttribute("items", IsNullable=false)]
        public cParcelShop2Group[] groups {
            get {
                return this.groupsField;
            }
            set {
                this.groupsField = value;
                this.RaisePropertyChanged("groups");
            }
        }
        
        [XmlArrayItemAttribute("items", IsNullable=false)]
        public cParcelShop2Service[] services {
            get {
                return this.servicesField;
            }
            set {
                this.servicesField = value;
                this.RaisePropertyChanged("services");
            }
        }
        
        [XmlArrayItemAttribute("items", IsNullable=false)]
        public cParcelShop2Valid[] validity {
            get {
                return this.validityField;
            }
            set {
                this.validityField = value;
                this.RaisePropertyChanged("validity");
            }
        }
        
        [XmlArrayItemAttribute("items", IsNullable=false)]
        public cParcelShop2Desc[] desc {
            get {
                return this.descField;
            }
            set {
                this.descField = value;
                this.RaisePropertyChanged("desc");
            }
        }
        
        [XmlArrayItemAttribute("items", IsNullable=false)]
        public cParcelShop2Info[] info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
                this.RaisePropertyChanged("info");
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

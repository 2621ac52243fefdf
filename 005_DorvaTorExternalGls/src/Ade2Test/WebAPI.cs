#pragma warning disable 1591

namespace DorvaTor.External.Gls.Ade2Test {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl")]
    public partial class cServiceSDS : object, System.ComponentModel.INotifyPropertyChanged {
        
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
        
        private string mon_openField;
        
        private string mon_closeField;
        
        private string tue_openField;
        
        private string tue_closeField;
        
        private string wed_openField;
        
        private string wed_closeField;
        
        private string thu_openField;
        
        private string thu_closeField;
        
        private string fri_openField;
        
        private string fri_closeField;
        
        private string sat_openField;
        
        private string sat_closeField;
        
        private string sun_openField;
        
        private string sun_closeField;
        
        /// <remarks/>
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("id");
            }
        }
        
        /// <remarks/>
        public string name1 {
            get {
                return this.name1Field;
            }
            set {
                this.name1Field = value;
                this.RaisePropertyChanged("name1");
            }
        }
        
        /// <remarks/>
        public string name2 {
            get {
                return this.name2Field;
            }
            set {
                this.name2Field = value;
                this.RaisePropertyChanged("name2");
            }
        }
        
        /// <remarks/>
        public string name3 {
            get {
                return this.name3Field;
            }
            set {
                this.name3Field = value;
                this.RaisePropertyChanged("name3");
            }
        }
        
        /// <remarks/>
        public string country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
                this.RaisePropertyChanged("country");
            }
        }
        
        /// <remarks/>
        public string zipcode {
            get {
                return this.zipcodeField;
            }
            set {
                this.zipcodeField = value;
                this.RaisePropertyChanged("zipcode");
            }
        }
        
        /// <remarks/>
        public string city {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
                this.RaisePropertyChanged("city");
            }
        }
        
        /// <remarks/>
        public string street {
            get {
                return this.streetField;
            }
            set {
                this.streetField = value;
                this.RaisePropertyChanged("street");
            }
        }
        
        /// <remarks/>
        public string phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
                this.RaisePropertyChanged("phone");
            }
        }
        
        /// <remarks/>
        public string email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
                this.RaisePropertyChanged("email");
            }
        }
        
        /// <remarks/>
        public float gps_lati {
            get {
                return this.gps_latiField;
            }
            set {
                this.gps_latiField = value;
                this.RaisePropertyChanged("gps_lati");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool gps_latiSpecified {
            get {
                return this.gps_latiFieldSpecified;
            }
            set {
                this.gps_latiFieldSpecified = value;
                this.RaisePropertyChanged("gps_latiSpecified");
            }
        }
        
        /// <remarks/>
        public float gps_long {
            get {
                return this.gps_longField;
            }
            set {
                this.gps_longField = value;
                this.RaisePropertyChanged("gps_long");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool gps_longSpecified {
            get {
                return this.gps_longFieldSpecified;
            }
            set {
                this.gps_longFieldSpecified = value;
                this.RaisePropertyChanged("gps_longSpecified");
            }
        }
        
        /// <remarks/>
        public string mon_open {
            get {
                return this.mon_openField;
            }
            set {
                this.mon_openField = value;
                this.RaisePropertyChanged("mon_open");
            }
        }
        
        /// <remarks/>
        public string mon_close {
            get {
                return this.mon_closeField;
            }
            set {
                this.mon_closeField = value;
                this.RaisePropertyChanged("mon_close");
            }
        }
        
        /// <remarks/>
        public string tue_open {
            get {
                return this.tue_openField;
            }
            set {
                this.tue_openField = value;
                this.RaisePropertyChanged("tue_open");
            }
        }
        
        /// <remarks/>
        public string tue_close {
            get {
                return this.tue_closeField;
            }
            set {
                this.tue_closeField = value;
                this.RaisePropertyChanged("tue_close");
            }
        }
        
        /// <remarks/>
        public string wed_open {
            get {
                return this.wed_openField;
            }
            set {
                this.wed_openField = value;
                this.RaisePropertyChanged("wed_open");
            }
        }
        
        /// <remarks/>
        public string wed_close {
            get {
                return this.wed_closeField;
            }
            set {
                this.wed_closeField = value;
                this.RaisePropertyChanged("wed_close");
            }
        }
        
        /// <remarks/>
        public string thu_open {
            get {
                return this.thu_openField;
            }
            set {
                this.thu_openField = value;
                this.RaisePropertyChanged("thu_open");
            }
        }
        
        /// <remarks/>
        public string thu_close {
            get {
                return this.thu_closeField;
            }
            set {
                this.thu_closeField = value;
                this.RaisePropertyChanged("thu_close");
            }
        }
        
        /// <remarks/>
        public string fri_open {
            get {
                return this.fri_openField;
            }
            set {
                this.fri_openField = value;
                this.RaisePropertyChanged("fri_open");
            }
        }
        
        /// <remarks/>
        public string fri_close {
            get {
                return this.fri_closeField;
            }
            set {
                this.fri_closeField = value;
                this.RaisePropertyChanged("fri_close");
            }
        }
        
        /// <remarks/>
        public string sat_open {
            get {
                return this.sat_openField;
            }
            set {
                this.sat_openField = value;
                this.RaisePropertyChanged("sat_open");
            }
        }
        
        /// <remarks/>
        public string sat_close {
            get {
                return this.sat_closeField;
            }
            set {
                this.sat_closeField = value;
                this.RaisePropertyChanged("sat_close");
            }
        }
        
        /// <remarks/>
        public string sun_open {
            get {
                return this.sun_openField;
            }
            set {
                this.sun_openField = value;
                this.RaisePropertyChanged("sun_open");
            }
        }
        
        /// <remarks/>
        public string sun_close {
            get {
                return this.sun_closeField;
            }
            set {
                this.sun_closeField = value;
                this.RaisePropertyChanged("sun_close");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl")]
    public partial class cParcel : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string numberField;
        
        private string referenceField;
        
        private float weightField;
        
        private bool weightFieldSpecified;
        
        private string srv_adeField;
        
        private cServicesBool srv_boolField;
        
        /// <remarks/>
        public string number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
                this.RaisePropertyChanged("number");
            }
        }
        
        /// <remarks/>
        public string reference {
            get {
                return this.referenceField;
            }
            set {
                this.referenceField = value;
                this.RaisePropertyChanged("reference");
            }
        }
        
        /// <remarks/>
        public float weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
                this.RaisePropertyChanged("weight");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        public string srv_ade {
            get {
                return this.srv_adeField;
            }
            set {
                this.srv_adeField = value;
                this.RaisePropertyChanged("srv_ade");
            }
        }
        
        /// <remarks/>
        public cServicesBool srv_bool {
            get {
                return this.srv_boolField;
            }
            set {
                this.srv_boolField = value;
                this.RaisePropertyChanged("srv_bool");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
#pragma warning restore 1591

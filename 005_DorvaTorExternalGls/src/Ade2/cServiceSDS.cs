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
    public class cServiceSDS : object, System.ComponentModel.INotifyPropertyChanged {
        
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
        
        public float gps_long {
            get {
                return this.gps_longField;
            }
            set {
                this.gps_longField = value;
                this.RaisePropertyChanged("gps_long");
            }
        }
        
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
        
        public string mon_open {
            get {
                return this.mon_openField;
            }
            set {
                this.mon_openField = value;
                this.RaisePropertyChanged("mon_open");
            }
        }
        
        public string mon_close {
            get {
                return this.mon_closeField;
            }
            set {
                this.mon_closeField = value;
                this.RaisePropertyChanged("mon_close");
            }
        }
        
        public string tue_open {
            get {
                return this.tue_openField;
            }
            set {
                this.tue_openField = value;
                this.RaisePropertyChanged("tue_open");
            }
        }
        
        public string tue_close {
            get {
                return this.tue_closeField;
            }
            set {
                this.tue_closeField = value;
                this.RaisePropertyChanged("tue_close");
            }
        }
        
        public string wed_open {
            get {
                return this.wed_openField;
            }
            set {
                this.wed_openField = value;
                this.RaisePropertyChanged("wed_open");
            }
        }
        
        public string wed_close {
            get {
                return this.wed_closeField;
            }
            set {
                this.wed_closeField = value;
                this.RaisePropertyChanged("wed_close");
            }
        }
        
        public string thu_open {
            get {
                return this.thu_openField;
            }
            set {
                this.thu_openField = value;
                this.RaisePropertyChanged("thu_open");
            }
        }
        
        public string thu_close {
            get {
                return this.thu_closeField;
            }
            set {
                this.thu_closeField = value;
                this.RaisePropertyChanged("thu_close");
            }
        }
        
        public string fri_open {
            get {
                return this.fri_openField;
            }
            set {
                this.fri_openField = value;
                this.RaisePropertyChanged("fri_open");
            }
        }
        
        public string fri_close {
            get {
                return this.fri_closeField;
            }
            set {
                this.fri_closeField = value;
                this.RaisePropertyChanged("fri_close");
            }
        }
        
        public string sat_open {
            get {
                return this.sat_openField;
            }
            set {
                this.sat_openField = value;
                this.RaisePropertyChanged("sat_open");
            }
        }
        
        public string sat_close {
            get {
                return this.sat_closeField;
            }
            set {
                this.sat_closeField = value;
                this.RaisePropertyChanged("sat_close");
            }
        }
        
        public string sun_open {
            get {
                return this.sun_openField;
            }
            set {
                this.sun_openField = value;
                this.RaisePropertyChanged("sun_open");
            }
        }
        
        public string sun_close {
            get {
                return this.sun_closeField;
            }
            set {
                this.sun_closeField = value;
                this.RaisePropertyChanged("sun_close");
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

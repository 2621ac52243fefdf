namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public partial class urzadWydaniaEPrzesylkiType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int idField;
        
        private string nazwaField;
        
        private string nazwaWydrukField;
        
        private string idZPOField;
        
        private string miejsceField;
        
        private bool punktWydaniaEPrzesylkiField;
        
        private bool powiadomienieSMSField;
        
        private string kodPocztowyField;
        
        private string numerLokaluField;
        
        private string numerDomuField;
        
        private bool punktWydaniaPrzesylkiBiznesowejField;
        
        private string wojewodztwoField;
        
        private bool punktWydaniaPrzesylkiBiznesowejPlusField;
        
        private string powiatField;
        
        private string miejscowoscField;
        
        private string ulicaField;
        
        private string prefixNazwyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nazwa {
            get {
                return this.nazwaField;
            }
            set {
                this.nazwaField = value;
                this.RaisePropertyChanged("nazwa");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nazwaWydruk {
            get {
                return this.nazwaWydrukField;
            }
            set {
                this.nazwaWydrukField = value;
                this.RaisePropertyChanged("nazwaWydruk");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string idZPO {
            get {
                return this.idZPOField;
            }
            set {
                this.idZPOField = value;
                this.RaisePropertyChanged("idZPO");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string miejsce {
            get {
                return this.miejsceField;
            }
            set {
                this.miejsceField = value;
                this.RaisePropertyChanged("miejsce");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool punktWydaniaEPrzesylki {
            get {
                return this.punktWydaniaEPrzesylkiField;
            }
            set {
                this.punktWydaniaEPrzesylkiField = value;
                this.RaisePropertyChanged("punktWydaniaEPrzesylki");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool powiadomienieSMS {
            get {
                return this.powiadomienieSMSField;
            }
            set {
                this.powiadomienieSMSField = value;
                this.RaisePropertyChanged("powiadomienieSMS");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string kodPocztowy {
            get {
                return this.kodPocztowyField;
            }
            set {
                this.kodPocztowyField = value;
                this.RaisePropertyChanged("kodPocztowy");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string numerLokalu {
            get {
                return this.numerLokaluField;
            }
            set {
                this.numerLokaluField = value;
                this.RaisePropertyChanged("numerLokalu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string numerDomu {
            get {
                return this.numerDomuField;
            }
            set {
                this.numerDomuField = value;
                this.RaisePropertyChanged("numerDomu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool punktWydaniaPrzesylkiBiznesowej {
            get {
                return this.punktWydaniaPrzesylkiBiznesowejField;
            }
            set {
                this.punktWydaniaPrzesylkiBiznesowejField = value;
                this.RaisePropertyChanged("punktWydaniaPrzesylkiBiznesowej");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string wojewodztwo {
            get {
                return this.wojewodztwoField;
            }
            set {
                this.wojewodztwoField = value;
                this.RaisePropertyChanged("wojewodztwo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool punktWydaniaPrzesylkiBiznesowejPlus {
            get {
                return this.punktWydaniaPrzesylkiBiznesowejPlusField;
            }
            set {
                this.punktWydaniaPrzesylkiBiznesowejPlusField = value;
                this.RaisePropertyChanged("punktWydaniaPrzesylkiBiznesowejPlus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string powiat {
            get {
                return this.powiatField;
            }
            set {
                this.powiatField = value;
                this.RaisePropertyChanged("powiat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string miejscowosc {
            get {
                return this.miejscowoscField;
            }
            set {
                this.miejscowoscField = value;
                this.RaisePropertyChanged("miejscowosc");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ulica {
            get {
                return this.ulicaField;
            }
            set {
                this.ulicaField = value;
                this.RaisePropertyChanged("ulica");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string prefixNazwy {
            get {
                return this.prefixNazwyField;
            }
            set {
                this.prefixNazwyField = value;
                this.RaisePropertyChanged("prefixNazwy");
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

namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public partial class doreczenieUslugaKurierskaType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool wSoboteField;
        
        private bool wSoboteFieldSpecified;
        
        private bool doRakWlasnychField;
        
        private bool doRakWlasnychFieldSpecified;
        
        private oczekiwanaGodzinaDoreczeniaUslugiType oczekiwanaGodzinaDoreczeniaField;
        
        private bool oczekiwanaGodzinaDoreczeniaFieldSpecified;
        
        private System.DateTime oczekiwanyTerminDoreczeniaField;
        
        private bool oczekiwanyTerminDoreczeniaFieldSpecified;
        
        private bool po17Field;
        
        private bool po17FieldSpecified;
        
        private bool w90MinutField;
        
        private bool w90MinutFieldSpecified;
        
        private bool wGodzinachOd20Do7Field;
        
        private bool wGodzinachOd20Do7FieldSpecified;
        
        private bool wNiedzieleLubSwietoField;
        
        private bool wNiedzieleLubSwietoFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool wSobote {
            get {
                return this.wSoboteField;
            }
            set {
                this.wSoboteField = value;
                this.RaisePropertyChanged("wSobote");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool wSoboteSpecified {
            get {
                return this.wSoboteFieldSpecified;
            }
            set {
                this.wSoboteFieldSpecified = value;
                this.RaisePropertyChanged("wSoboteSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool doRakWlasnych {
            get {
                return this.doRakWlasnychField;
            }
            set {
                this.doRakWlasnychField = value;
                this.RaisePropertyChanged("doRakWlasnych");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool doRakWlasnychSpecified {
            get {
                return this.doRakWlasnychFieldSpecified;
            }
            set {
                this.doRakWlasnychFieldSpecified = value;
                this.RaisePropertyChanged("doRakWlasnychSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public oczekiwanaGodzinaDoreczeniaUslugiType oczekiwanaGodzinaDoreczenia {
            get {
                return this.oczekiwanaGodzinaDoreczeniaField;
            }
            set {
                this.oczekiwanaGodzinaDoreczeniaField = value;
                this.RaisePropertyChanged("oczekiwanaGodzinaDoreczenia");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool oczekiwanaGodzinaDoreczeniaSpecified {
            get {
                return this.oczekiwanaGodzinaDoreczeniaFieldSpecified;
            }
            set {
                this.oczekiwanaGodzinaDoreczeniaFieldSpecified = value;
                this.RaisePropertyChanged("oczekiwanaGodzinaDoreczeniaSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime oczekiwanyTerminDoreczenia {
            get {
                return this.oczekiwanyTerminDoreczeniaField;
            }
            set {
                this.oczekiwanyTerminDoreczeniaField = value;
                this.RaisePropertyChanged("oczekiwanyTerminDoreczenia");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool oczekiwanyTerminDoreczeniaSpecified {
            get {
                return this.oczekiwanyTerminDoreczeniaFieldSpecified;
            }
            set {
                this.oczekiwanyTerminDoreczeniaFieldSpecified = value;
                this.RaisePropertyChanged("oczekiwanyTerminDoreczeniaSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool po17 {
            get {
                return this.po17Field;
            }
            set {
                this.po17Field = value;
                this.RaisePropertyChanged("po17");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool po17Specified {
            get {
                return this.po17FieldSpecified;
            }
            set {
                this.po17FieldSpecified = value;
                this.RaisePropertyChanged("po17Specified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool w90Minut {
            get {
                return this.w90MinutField;
            }
            set {
                this.w90MinutField = value;
                this.RaisePropertyChanged("w90Minut");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool w90MinutSpecified {
            get {
                return this.w90MinutFieldSpecified;
            }
            set {
                this.w90MinutFieldSpecified = value;
                this.RaisePropertyChanged("w90MinutSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool wGodzinachOd20Do7 {
            get {
                return this.wGodzinachOd20Do7Field;
            }
            set {
                this.wGodzinachOd20Do7Field = value;
                this.RaisePropertyChanged("wGodzinachOd20Do7");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool wGodzinachOd20Do7Specified {
            get {
                return this.wGodzinachOd20Do7FieldSpecified;
            }
            set {
                this.wGodzinachOd20Do7FieldSpecified = value;
                this.RaisePropertyChanged("wGodzinachOd20Do7Specified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool wNiedzieleLubSwieto {
            get {
                return this.wNiedzieleLubSwietoField;
            }
            set {
                this.wNiedzieleLubSwietoField = value;
                this.RaisePropertyChanged("wNiedzieleLubSwieto");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool wNiedzieleLubSwietoSpecified {
            get {
                return this.wNiedzieleLubSwietoFieldSpecified;
            }
            set {
                this.wNiedzieleLubSwietoFieldSpecified = value;
                this.RaisePropertyChanged("wNiedzieleLubSwietoSpecified");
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

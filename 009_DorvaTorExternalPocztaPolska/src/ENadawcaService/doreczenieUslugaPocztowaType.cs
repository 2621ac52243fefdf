namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public partial class doreczenieUslugaPocztowaType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool doRakWlasnychField;
        
        private bool doRakWlasnychFieldSpecified;
        
        private oczekiwanaGodzinaDoreczeniaUslugiType oczekiwanaGodzinaDoreczeniaField;
        
        private bool oczekiwanaGodzinaDoreczeniaFieldSpecified;
        
        private System.DateTime oczekiwanyTerminDoreczeniaField;
        
        private bool oczekiwanyTerminDoreczeniaFieldSpecified;
        
        private bool wSoboteField;
        
        private bool wSoboteFieldSpecified;
        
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

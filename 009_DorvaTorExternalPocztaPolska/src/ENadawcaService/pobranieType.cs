namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public partial class pobranieType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int kwotaPobraniaField;
        
        private bool kwotaPobraniaFieldSpecified;
        
        private string nrbField;
        
        private sposobPobraniaType sposobPobraniaField;
        
        private bool sposobPobraniaFieldSpecified;
        
        private string tytulemField;
        
        private bool sprawdzenieZawartosciPrzesylkiPrzezOdbiorceField;
        
        private bool sprawdzenieZawartosciPrzesylkiPrzezOdbiorceFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int kwotaPobrania {
            get {
                return this.kwotaPobraniaField;
            }
            set {
                this.kwotaPobraniaField = value;
                this.RaisePropertyChanged("kwotaPobrania");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kwotaPobraniaSpecified {
            get {
                return this.kwotaPobraniaFieldSpecified;
            }
            set {
                this.kwotaPobraniaFieldSpecified = value;
                this.RaisePropertyChanged("kwotaPobraniaSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nrb {
            get {
                return this.nrbField;
            }
            set {
                this.nrbField = value;
                this.RaisePropertyChanged("nrb");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public sposobPobraniaType sposobPobrania {
            get {
                return this.sposobPobraniaField;
            }
            set {
                this.sposobPobraniaField = value;
                this.RaisePropertyChanged("sposobPobrania");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sposobPobraniaSpecified {
            get {
                return this.sposobPobraniaFieldSpecified;
            }
            set {
                this.sposobPobraniaFieldSpecified = value;
                this.RaisePropertyChanged("sposobPobraniaSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string tytulem {
            get {
                return this.tytulemField;
            }
            set {
                this.tytulemField = value;
                this.RaisePropertyChanged("tytulem");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool sprawdzenieZawartosciPrzesylkiPrzezOdbiorce {
            get {
                return this.sprawdzenieZawartosciPrzesylkiPrzezOdbiorceField;
            }
            set {
                this.sprawdzenieZawartosciPrzesylkiPrzezOdbiorceField = value;
                this.RaisePropertyChanged("sprawdzenieZawartosciPrzesylkiPrzezOdbiorce");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sprawdzenieZawartosciPrzesylkiPrzezOdbiorceSpecified {
            get {
                return this.sprawdzenieZawartosciPrzesylkiPrzezOdbiorceFieldSpecified;
            }
            set {
                this.sprawdzenieZawartosciPrzesylkiPrzezOdbiorceFieldSpecified = value;
                this.RaisePropertyChanged("sprawdzenieZawartosciPrzesylkiPrzezOdbiorceSpecified");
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

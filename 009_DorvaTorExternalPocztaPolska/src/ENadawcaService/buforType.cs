namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public partial class buforType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int urzadNadaniaField;
        
        private bool urzadNadaniaFieldSpecified;
        
        private string opisField;
        
        private System.DateTime dataNadaniaField;
        
        private bool dataNadaniaFieldSpecified;
        
        private int idBuforField;
        
        private bool idBuforFieldSpecified;
        
        private bool activeField;
        
        private bool activeFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int urzadNadania {
            get {
                return this.urzadNadaniaField;
            }
            set {
                this.urzadNadaniaField = value;
                this.RaisePropertyChanged("urzadNadania");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool urzadNadaniaSpecified {
            get {
                return this.urzadNadaniaFieldSpecified;
            }
            set {
                this.urzadNadaniaFieldSpecified = value;
                this.RaisePropertyChanged("urzadNadaniaSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string opis {
            get {
                return this.opisField;
            }
            set {
                this.opisField = value;
                this.RaisePropertyChanged("opis");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime dataNadania {
            get {
                return this.dataNadaniaField;
            }
            set {
                this.dataNadaniaField = value;
                this.RaisePropertyChanged("dataNadania");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataNadaniaSpecified {
            get {
                return this.dataNadaniaFieldSpecified;
            }
            set {
                this.dataNadaniaFieldSpecified = value;
                this.RaisePropertyChanged("dataNadaniaSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int idBufor {
            get {
                return this.idBuforField;
            }
            set {
                this.idBuforField = value;
                this.RaisePropertyChanged("idBufor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idBuforSpecified {
            get {
                return this.idBuforFieldSpecified;
            }
            set {
                this.idBuforFieldSpecified = value;
                this.RaisePropertyChanged("idBuforSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
                this.RaisePropertyChanged("active");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool activeSpecified {
            get {
                return this.activeFieldSpecified;
            }
            set {
                this.activeFieldSpecified = value;
                this.RaisePropertyChanged("activeSpecified");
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

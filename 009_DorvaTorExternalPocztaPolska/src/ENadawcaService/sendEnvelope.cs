namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://e-nadawca.poczta-polska.pl")]
    public partial class sendEnvelope : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int idBuforField;
        
        private bool idBuforFieldSpecified;
        
        private pakietType[] pakietField;
        
        private profilType profilField;
        
        private int urzadNadaniaField;
        
        private bool urzadNadaniaFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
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
        [System.Xml.Serialization.XmlElementAttribute("pakiet", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public pakietType[] pakiet {
            get {
                return this.pakietField;
            }
            set {
                this.pakietField = value;
                this.RaisePropertyChanged("pakiet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public profilType profil {
            get {
                return this.profilField;
            }
            set {
                this.profilField = value;
                this.RaisePropertyChanged("profil");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

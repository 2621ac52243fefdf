namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public partial class envelopeInfoType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private errorType[] errorField;
        
        private System.DateTime dataTransmisjiField;
        
        private bool dataTransmisjiFieldSpecified;
        
        private envelopeStatusType envelopeStatusField;
        
        private bool envelopeStatusFieldSpecified;
        
        private int idEnvelopeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("error", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public errorType[] error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
                this.RaisePropertyChanged("error");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime dataTransmisji {
            get {
                return this.dataTransmisjiField;
            }
            set {
                this.dataTransmisjiField = value;
                this.RaisePropertyChanged("dataTransmisji");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataTransmisjiSpecified {
            get {
                return this.dataTransmisjiFieldSpecified;
            }
            set {
                this.dataTransmisjiFieldSpecified = value;
                this.RaisePropertyChanged("dataTransmisjiSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public envelopeStatusType envelopeStatus {
            get {
                return this.envelopeStatusField;
            }
            set {
                this.envelopeStatusField = value;
                this.RaisePropertyChanged("envelopeStatus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool envelopeStatusSpecified {
            get {
                return this.envelopeStatusFieldSpecified;
            }
            set {
                this.envelopeStatusFieldSpecified = value;
                this.RaisePropertyChanged("envelopeStatusSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int idEnvelope {
            get {
                return this.idEnvelopeField;
            }
            set {
                this.idEnvelopeField = value;
                this.RaisePropertyChanged("idEnvelope");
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

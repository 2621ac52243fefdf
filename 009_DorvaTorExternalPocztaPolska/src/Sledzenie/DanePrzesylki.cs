namespace DorvaTor.External.PocztaPolska.Sledzenie {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://sledzenie.pocztapolska.pl")]
    public partial class DanePrzesylki : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool zakonczonoObslugeField;
        
        private bool zakonczonoObslugeFieldSpecified;
        
        private Zdarzenie[] zdarzeniaField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool zakonczonoObsluge {
            get {
                return this.zakonczonoObslugeField;
            }
            set {
                this.zakonczonoObslugeField = value;
                this.RaisePropertyChanged("zakonczonoObsluge");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool zakonczonoObslugeSpecified {
            get {
                return this.zakonczonoObslugeFieldSpecified;
            }
            set {
                this.zakonczonoObslugeFieldSpecified = value;
                this.RaisePropertyChanged("zakonczonoObslugeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("zdarzenia", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public Zdarzenie[] zdarzenia {
            get {
                return this.zdarzeniaField;
            }
            set {
                this.zdarzeniaField = value;
                this.RaisePropertyChanged("zdarzenia");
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

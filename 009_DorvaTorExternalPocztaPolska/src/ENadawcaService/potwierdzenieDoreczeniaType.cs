namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public partial class potwierdzenieDoreczeniaType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private sposobDoreczeniaPotwierdzeniaType sposobField;
        
        private bool sposobFieldSpecified;
        
        private string kontaktField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public sposobDoreczeniaPotwierdzeniaType sposob {
            get {
                return this.sposobField;
            }
            set {
                this.sposobField = value;
                this.RaisePropertyChanged("sposob");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sposobSpecified {
            get {
                return this.sposobFieldSpecified;
            }
            set {
                this.sposobFieldSpecified = value;
                this.RaisePropertyChanged("sposobSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string kontakt {
            get {
                return this.kontaktField;
            }
            set {
                this.kontaktField = value;
                this.RaisePropertyChanged("kontakt");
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

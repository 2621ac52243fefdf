namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://e-nadawca.poczta-polska.pl")]
    public partial class uploadIWDContent : object, System.ComponentModel.INotifyPropertyChanged {
        
        private byte[] IWDContentField;
        
        private int urzadNadaniaField;
        
        private bool urzadNadaniaFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="base64Binary", Order=0)]
        public byte[] IWDContent {
            get {
                return this.IWDContentField;
            }
            set {
                this.IWDContentField = value;
                this.RaisePropertyChanged("IWDContent");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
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

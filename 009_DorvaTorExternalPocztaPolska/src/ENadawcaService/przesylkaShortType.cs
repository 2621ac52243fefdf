namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public partial class przesylkaShortType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string numerNadaniaField;
        
        private System.DateTime dataNadaniaField;
        
        private int pobranieField;
        
        private string guidField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string numerNadania {
            get {
                return this.numerNadaniaField;
            }
            set {
                this.numerNadaniaField = value;
                this.RaisePropertyChanged("numerNadania");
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
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int pobranie {
            get {
                return this.pobranieField;
            }
            set {
                this.pobranieField = value;
                this.RaisePropertyChanged("pobranie");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
                this.RaisePropertyChanged("guid");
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

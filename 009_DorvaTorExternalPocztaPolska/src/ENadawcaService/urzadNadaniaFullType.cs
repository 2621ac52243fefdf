namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public partial class urzadNadaniaFullType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string opisField;
        
        private int urzadNadaniaField;
        
        private bool urzadNadaniaFieldSpecified;
        
        private string nazwaWydrukField;
        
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
        public string nazwaWydruk {
            get {
                return this.nazwaWydrukField;
            }
            set {
                this.nazwaWydrukField = value;
                this.RaisePropertyChanged("nazwaWydruk");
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

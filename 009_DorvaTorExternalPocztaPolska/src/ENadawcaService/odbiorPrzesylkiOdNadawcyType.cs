namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public partial class odbiorPrzesylkiOdNadawcyType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool wSoboteField;
        
        private bool wSoboteFieldSpecified;
        
        private bool wGodzinachOd20Do7Field;
        
        private bool wGodzinachOd20Do7FieldSpecified;
        
        private bool wNiedzieleLubSwietoField;
        
        private bool wNiedzieleLubSwietoFieldSpecified;
        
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool wGodzinachOd20Do7 {
            get {
                return this.wGodzinachOd20Do7Field;
            }
            set {
                this.wGodzinachOd20Do7Field = value;
                this.RaisePropertyChanged("wGodzinachOd20Do7");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool wGodzinachOd20Do7Specified {
            get {
                return this.wGodzinachOd20Do7FieldSpecified;
            }
            set {
                this.wGodzinachOd20Do7FieldSpecified = value;
                this.RaisePropertyChanged("wGodzinachOd20Do7Specified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool wNiedzieleLubSwieto {
            get {
                return this.wNiedzieleLubSwietoField;
            }
            set {
                this.wNiedzieleLubSwietoField = value;
                this.RaisePropertyChanged("wNiedzieleLubSwieto");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool wNiedzieleLubSwietoSpecified {
            get {
                return this.wNiedzieleLubSwietoFieldSpecified;
            }
            set {
                this.wNiedzieleLubSwietoFieldSpecified = value;
                this.RaisePropertyChanged("wNiedzieleLubSwietoSpecified");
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

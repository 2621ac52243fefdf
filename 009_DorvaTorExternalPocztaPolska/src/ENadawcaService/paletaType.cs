namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public partial class paletaType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string dlugoscField;
        
        private int szerokoscField;
        
        private bool szerokoscFieldSpecified;
        
        private string wysokoscField;
        
        private rodzajPaletyType rodzajPaletyField;
        
        private bool rodzajPaletyFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string dlugosc {
            get {
                return this.dlugoscField;
            }
            set {
                this.dlugoscField = value;
                this.RaisePropertyChanged("dlugosc");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int szerokosc {
            get {
                return this.szerokoscField;
            }
            set {
                this.szerokoscField = value;
                this.RaisePropertyChanged("szerokosc");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool szerokoscSpecified {
            get {
                return this.szerokoscFieldSpecified;
            }
            set {
                this.szerokoscFieldSpecified = value;
                this.RaisePropertyChanged("szerokoscSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string wysokosc {
            get {
                return this.wysokoscField;
            }
            set {
                this.wysokoscField = value;
                this.RaisePropertyChanged("wysokosc");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public rodzajPaletyType rodzajPalety {
            get {
                return this.rodzajPaletyField;
            }
            set {
                this.rodzajPaletyField = value;
                this.RaisePropertyChanged("rodzajPalety");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rodzajPaletySpecified {
            get {
                return this.rodzajPaletyFieldSpecified;
            }
            set {
                this.rodzajPaletyFieldSpecified = value;
                this.RaisePropertyChanged("rodzajPaletySpecified");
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

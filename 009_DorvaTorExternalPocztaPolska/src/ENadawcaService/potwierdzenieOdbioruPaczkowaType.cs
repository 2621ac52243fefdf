namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public partial class potwierdzenieOdbioruPaczkowaType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private sposobPrzekazaniaPotwierdzeniaOdbioruPocztowaType sposobField;
        
        private bool sposobFieldSpecified;
        
        private int iloscField;
        
        private bool iloscFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public sposobPrzekazaniaPotwierdzeniaOdbioruPocztowaType sposob {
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
        public int ilosc {
            get {
                return this.iloscField;
            }
            set {
                this.iloscField = value;
                this.RaisePropertyChanged("ilosc");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool iloscSpecified {
            get {
                return this.iloscFieldSpecified;
            }
            set {
                this.iloscFieldSpecified = value;
                this.RaisePropertyChanged("iloscSpecified");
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

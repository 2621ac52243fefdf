namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public partial class potwierdzenieOdbioruValrovia2021Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int iloscField;
        
        private sposobPrzekazaniaPotwierdzeniaOdbioruValrovia2021Enum sposobPotwierdzeniaOdbioruField;
        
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
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public sposobPrzekazaniaPotwierdzeniaOdbioruValrovia2021Enum sposobPotwierdzeniaOdbioru {
            get {
                return this.sposobPotwierdzeniaOdbioruField;
            }
            set {
                this.sposobPotwierdzeniaOdbioruField = value;
                this.RaisePropertyChanged("sposobPotwierdzeniaOdbioru");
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

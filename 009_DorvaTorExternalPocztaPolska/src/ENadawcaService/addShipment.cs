namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://e-nadawca.poczta-polska.pl")]
    public partial class addShipment : object, System.ComponentModel.INotifyPropertyChanged {
        
        private przesylkaType[] przesylkiField;
        
        private int idBuforField;
        
        private bool idBuforFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("przesylki", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public przesylkaType[] przesylki {
            get {
                return this.przesylkiField;
            }
            set {
                this.przesylkiField = value;
                this.RaisePropertyChanged("przesylki");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public int idBufor {
            get {
                return this.idBuforField;
            }
            set {
                this.idBuforField = value;
                this.RaisePropertyChanged("idBufor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idBuforSpecified {
            get {
                return this.idBuforFieldSpecified;
            }
            set {
                this.idBuforFieldSpecified = value;
                this.RaisePropertyChanged("idBuforSpecified");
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

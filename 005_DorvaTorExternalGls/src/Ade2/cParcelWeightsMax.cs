namespace DorvaTor.External.Gls.Ade2 {
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="https://adeplus.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl")]
    public partial class cParcelWeightsMax : object, System.ComponentModel.INotifyPropertyChanged {
        
        private float weight_max_nationalField;
        
        private float weight_max_internationalField;
        
        public float weight_max_national {
            get {
                return this.weight_max_nationalField;
            }
            set {
                this.weight_max_nationalField = value;
                this.RaisePropertyChanged("weight_max_national");
            }
        }
        
        public float weight_max_international {
            get {
                return this.weight_max_internationalField;
            }
            set {
                this.weight_max_internationalField = value;
                this.RaisePropertyChanged("weight_max_international");
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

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
    public partial class cServices : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string srv_adeField;
        
        private cServicesBool srv_boolField;
        
        public string srv_ade {
            get {
                return this.srv_adeField;
            }
            set {
                this.srv_adeField = value;
                this.RaisePropertyChanged("srv_ade");
            }
        }
        
        public cServicesBool srv_bool {
            get {
                return this.srv_boolField;
            }
            set {
                this.srv_boolField = value;
                this.RaisePropertyChanged("srv_bool");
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

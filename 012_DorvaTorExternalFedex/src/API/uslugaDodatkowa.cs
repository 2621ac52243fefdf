#pragma warning disable 1591

namespace DorvaTor.External.Fedex.API {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://poland.fedex.com/fdsWs/")]
    public class uslugaDodatkowa : object, System.ComponentModel.INotifyPropertyChanged {
        
        private argumentUslugi[] serviceArgumentsField;
        
        private string serviceIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("serviceArguments", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public argumentUslugi[] serviceArguments {
            get {
                return this.serviceArgumentsField;
            }
            set {
                this.serviceArgumentsField = value;
                this.RaisePropertyChanged("serviceArguments");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string serviceId {
            get {
                return this.serviceIdField;
            }
            set {
                this.serviceIdField = value;
                this.RaisePropertyChanged("serviceId");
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

#pragma warning restore 1591

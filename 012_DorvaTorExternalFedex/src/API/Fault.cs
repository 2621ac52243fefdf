#pragma warning disable 1591

namespace DorvaTor.External.Fedex.API {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://poland.fedex.com/fdsWs/")]
    public class Fault : object, System.ComponentModel.INotifyPropertyChanged {
        
        private blad[] bledyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bledy", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public blad[] bledy {
            get {
                return this.bledyField;
            }
            set {
                this.bledyField = value;
                this.RaisePropertyChanged("bledy");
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

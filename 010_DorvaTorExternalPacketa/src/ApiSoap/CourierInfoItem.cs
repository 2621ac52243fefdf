namespace DorvaTor.External.Packeta.ApiSoap {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zasilkovna.cz/api/soap.wsdl")]
    public class CourierInfoItem : object, System.ComponentModel.INotifyPropertyChanged {
        
        private uint courierIdField;
        
        private string[] courierNumbersField;
        
        private string[] courierTrackingNumbersField;
        
        private CourierTrackingUrl[] courierTrackingUrlsField;
        
        /// <remarks/>
        public uint courierId {
            get {
                return this.courierIdField;
            }
            set {
                this.courierIdField = value;
                this.RaisePropertyChanged("courierId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("courierNumber", IsNullable=false)]
        public string[] courierNumbers {
            get {
                return this.courierNumbersField;
            }
            set {
                this.courierNumbersField = value;
                this.RaisePropertyChanged("courierNumbers");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("courierTrackingNumber", IsNullable=false)]
        public string[] courierTrackingNumbers {
            get {
                return this.courierTrackingNumbersField;
            }
            set {
                this.courierTrackingNumbersField = value;
                this.RaisePropertyChanged("courierTrackingNumbers");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("courierTrackingUrl", IsNullable=false)]
        public CourierTrackingUrl[] courierTrackingUrls {
            get {
                return this.courierTrackingUrlsField;
            }
            set {
                this.courierTrackingUrlsField = value;
                this.RaisePropertyChanged("courierTrackingUrls");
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

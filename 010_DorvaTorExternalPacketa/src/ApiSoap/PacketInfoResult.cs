namespace DorvaTor.External.Packeta.ApiSoap {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zasilkovna.cz/api/soap.wsdl")]
    public class PacketInfoResult : object, System.ComponentModel.INotifyPropertyChanged {
        
        private CourierInfoItem[] courierInfoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("courierInfoItem", IsNullable=false)]
        public CourierInfoItem[] courierInfo {
            get {
                return this.courierInfoField;
            }
            set {
                this.courierInfoField = value;
                this.RaisePropertyChanged("courierInfo");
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

namespace DorvaTor.External.Dhl.WebApi {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://dhl24.com.pl/webapi2/provider/service.html?ws=1")]
    public partial class CreateShipmentResponse {
        
        private string shipmentNotificationNumberField;
        
        private string packagesTrackingNumbersField;
        
        private Label labelField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string shipmentNotificationNumber {
            get {
                return this.shipmentNotificationNumberField;
            }
            set {
                this.shipmentNotificationNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string packagesTrackingNumbers {
            get {
                return this.packagesTrackingNumbersField;
            }
            set {
                this.packagesTrackingNumbersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public Label label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }
    }
}

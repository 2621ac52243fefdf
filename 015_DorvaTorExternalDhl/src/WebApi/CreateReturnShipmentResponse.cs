namespace DorvaTor.External.Dhl.WebApi {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://dhl24.com.pl/webapi2/provider/service.html?ws=1")]
    public partial class CreateReturnShipmentResponse {
        
        private string shipmentNotificationNumberField;
        
        private string shipmentTrackingNumberField;
        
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
        public string shipmentTrackingNumber {
            get {
                return this.shipmentTrackingNumberField;
            }
            set {
                this.shipmentTrackingNumberField = value;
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

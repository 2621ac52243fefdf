namespace DorvaTor.External.Dhl.WebApi {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://dhl24.com.pl/webapi2/provider/service.html?ws=1")]
    public partial class Service {
        
        private string serviceTypeField;
        
        private float serviceValueField;
        
        private string textInstructionField;
        
        private string collectOnDeliveryFormField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string serviceType {
            get {
                return this.serviceTypeField;
            }
            set {
                this.serviceTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public float serviceValue {
            get {
                return this.serviceValueField;
            }
            set {
                this.serviceValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string textInstruction {
            get {
                return this.textInstructionField;
            }
            set {
                this.textInstructionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string collectOnDeliveryForm {
            get {
                return this.collectOnDeliveryFormField;
            }
            set {
                this.collectOnDeliveryFormField = value;
            }
        }
    }
}

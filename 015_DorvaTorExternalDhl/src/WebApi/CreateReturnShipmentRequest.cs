namespace DorvaTor.External.Dhl.WebApi {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://dhl24.com.pl/webapi2/provider/service.html?ws=1")]
    public partial class CreateReturnShipmentRequest {
        
        private ReturnShip shipField;
        
        private ReturnShipmentInfo shipmentInfoField;
        
        private ReturnPackage[] pieceListField;
        
        private string contentField;
        
        private string commentField;
        
        private string referenceField;
        
        private string primaryWaybillNumberField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ReturnShip ship {
            get {
                return this.shipField;
            }
            set {
                this.shipField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ReturnShipmentInfo shipmentInfo {
            get {
                return this.shipmentInfoField;
            }
            set {
                this.shipmentInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        public ReturnPackage[] pieceList {
            get {
                return this.pieceListField;
            }
            set {
                this.pieceListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string content {
            get {
                return this.contentField;
            }
            set {
                this.contentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string reference {
            get {
                return this.referenceField;
            }
            set {
                this.referenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string primaryWaybillNumber {
            get {
                return this.primaryWaybillNumberField;
            }
            set {
                this.primaryWaybillNumberField = value;
            }
        }
    }
}

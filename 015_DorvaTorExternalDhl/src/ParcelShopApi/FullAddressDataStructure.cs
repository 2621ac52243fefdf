namespace DorvaTor.External.Dhl.ParcelShopApi {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://dhl24.com.pl/servicepoint/provider/service.html?ws=1")]
    public partial class FullAddressDataStructure {
        
        private AddressStructure addressField;
        
        private ContactStructure contactField;
        
        private PreavisoStructure preavisoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public AddressStructure address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ContactStructure contact {
            get {
                return this.contactField;
            }
            set {
                this.contactField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public PreavisoStructure preaviso {
            get {
                return this.preavisoField;
            }
            set {
                this.preavisoField = value;
            }
        }
    }
}

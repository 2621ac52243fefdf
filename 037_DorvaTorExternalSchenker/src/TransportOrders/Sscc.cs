namespace DorvaTor.External.Schenker.TransportOrders {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.schenker.pl/TransportOrders/")]
    public partial class Sscc {
        
        private int colliIdField;
        
        private string ssccNoField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public int colliId {
            get {
                return this.colliIdField;
            }
            set {
                this.colliIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string ssccNo {
            get {
                return this.ssccNoField;
            }
            set {
                this.ssccNoField = value;
            }
        }
    }
}

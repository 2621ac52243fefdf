namespace DorvaTor.External.Schenker.TransportOrders {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.schenker.pl/TransportOrders/")]
    public partial class ZdnWaybNosType {
        
        private string[] waybNoField;
        
        [System.Xml.Serialization.XmlElementAttribute("waybNo", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string[] waybNo {
            get {
                return this.waybNoField;
            }
            set {
                this.waybNoField = value;
            }
        }
    }
}

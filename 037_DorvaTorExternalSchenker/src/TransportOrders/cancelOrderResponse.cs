namespace DorvaTor.External.Schenker.TransportOrders {
    using System;

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="cancelOrderResponse", WrapperNamespace="http://api.schenker.pl/TransportOrders/", IsWrapped=true)]
    class cancelOrderResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.schenker.pl/TransportOrders/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int iError;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.schenker.pl/TransportOrders/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cError;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.schenker.pl/TransportOrders/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string result;
    }
}

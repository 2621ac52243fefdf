namespace DorvaTor.External.Schenker.TransportOrders {
    using System;

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getOrderStatusResponse", WrapperNamespace="http://api.schenker.pl/TransportOrders/", IsWrapped=true)]
    class getOrderStatusResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.schenker.pl/TransportOrders/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int piError;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.schenker.pl/TransportOrders/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pcError;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.schenker.pl/TransportOrders/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pcStatus;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.schenker.pl/TransportOrders/", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pcOpis;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.schenker.pl/TransportOrders/", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string result;
    }
}

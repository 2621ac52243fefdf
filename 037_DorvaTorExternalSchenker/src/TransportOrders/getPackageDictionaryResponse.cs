namespace DorvaTor.External.Schenker.TransportOrders {
    using System;

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getPackageDictionaryResponse", WrapperNamespace="http://api.schenker.pl/TransportOrders/", IsWrapped=true)]
    class getPackageDictionaryResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.schenker.pl/TransportOrders/", Order=0)]
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("package", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public Package[] packageDictionary;
    }
}

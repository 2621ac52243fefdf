namespace DorvaTor.External.Schenker.TransportOrders {
    using System;

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="createOrderRequest", WrapperNamespace="http://api.schenker.pl/TransportOrders/", IsWrapped=true)]
    class createOrderRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.schenker.pl/TransportOrders/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string clientId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.schenker.pl/TransportOrders/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string product;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.schenker.pl/TransportOrders/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime pickupFrom;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.schenker.pl/TransportOrders/", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime pickupTo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.schenker.pl/TransportOrders/", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<System.DateTime> deliveryFrom;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.schenker.pl/TransportOrders/", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<System.DateTime> deliveryTo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.schenker.pl/TransportOrders/", Order=6)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string comment;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.schenker.pl/TransportOrders/", Order=7)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string deliveryInstructions;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.schenker.pl/TransportOrders/", Order=8)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Party sender;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.schenker.pl/TransportOrders/", Order=9)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Party recipient;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.schenker.pl/TransportOrders/", Order=10)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Party payer;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.schenker.pl/TransportOrders/", Order=11)]
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("colli", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public Colli[] packages;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.schenker.pl/TransportOrders/", Order=12)]
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("adr", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public Adr[] adrs;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.schenker.pl/TransportOrders/", Order=13)]
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("service", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public Service[] services;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.schenker.pl/TransportOrders/", Order=14)]
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("reference", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public Reference[] references;
    }
}

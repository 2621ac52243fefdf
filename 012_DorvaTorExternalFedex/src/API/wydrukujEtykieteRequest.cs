#pragma warning disable 1591

namespace DorvaTor.External.Fedex.API {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wydrukujEtykiete", WrapperNamespace="http://poland.fedex.com/fdsWs/", IsWrapped=true)]
    public class wydrukujEtykieteRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://poland.fedex.com/fdsWs/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kodDostepu;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://poland.fedex.com/fdsWs/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numerPrzesylki;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://poland.fedex.com/fdsWs/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string format;
        
        public wydrukujEtykieteRequest() {
        }
        
        public wydrukujEtykieteRequest(string kodDostepu, string numerPrzesylki, string format) {
            this.kodDostepu = kodDostepu;
            this.numerPrzesylki = numerPrzesylki;
            this.format = format;
        }
    }
}

#pragma warning restore 1591

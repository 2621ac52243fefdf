#pragma warning disable 1591

namespace DorvaTor.External.Fedex.API {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="pobierzNumerDokumentuList", WrapperNamespace="http://poland.fedex.com/fdsWs/", IsWrapped=true)]
    public class pobierzNumerDokumentuListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://poland.fedex.com/fdsWs/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kodDostepu;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://poland.fedex.com/fdsWs/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numerPrzesylki;
        
        public pobierzNumerDokumentuListRequest() {
        }
        
        public pobierzNumerDokumentuListRequest(string kodDostepu, string numerPrzesylki) {
            this.kodDostepu = kodDostepu;
            this.numerPrzesylki = numerPrzesylki;
        }
    }
}

#pragma warning restore 1591

#pragma warning disable 1591

namespace DorvaTor.External.Fedex.API {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="zapiszDokumentWydania", WrapperNamespace="http://poland.fedex.com/fdsWs/", IsWrapped=true)]
    public class zapiszDokumentWydaniaRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://poland.fedex.com/fdsWs/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kodDostepu;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://poland.fedex.com/fdsWs/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numerPrzesylki;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://poland.fedex.com/fdsWs/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string separator;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://poland.fedex.com/fdsWs/", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long numerKuriera;
        
        public zapiszDokumentWydaniaRequest() {
        }
        
        public zapiszDokumentWydaniaRequest(string kodDostepu, string numerPrzesylki, string separator, long numerKuriera) {
            this.kodDostepu = kodDostepu;
            this.numerPrzesylki = numerPrzesylki;
            this.separator = separator;
            this.numerKuriera = numerKuriera;
        }
    }
}

#pragma warning restore 1591

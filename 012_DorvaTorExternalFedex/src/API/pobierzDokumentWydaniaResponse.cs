#pragma warning disable 1591

namespace DorvaTor.External.Fedex.API {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="pobierzDokumentWydaniaResponse", WrapperNamespace="http://poland.fedex.com/fdsWs/", IsWrapped=true)]
    public class pobierzDokumentWydaniaResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://poland.fedex.com/fdsWs/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public byte[] @return;
        
        public pobierzDokumentWydaniaResponse() {
        }
        
        public pobierzDokumentWydaniaResponse(byte[] @return) {
            this.@return = @return;
        }
    }
}

#pragma warning restore 1591

#pragma warning disable 1591

namespace DorvaTor.External.Dpd.WebApi {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="generateSpedLabelsV1Response", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public class generateSpedLabelsV1Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dpdservices.dpd.com.pl/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public documentGenerationResponseV1 @return;
        
        public generateSpedLabelsV1Response() {
        }
        
        public generateSpedLabelsV1Response(documentGenerationResponseV1 @return) {
            this.@return = @return;
        }
    }
}

#pragma warning restore 1591

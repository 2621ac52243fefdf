namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getEnvelopeContentFullResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getEnvelopeContentFullResponse", Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public przesylkaFullType[] getEnvelopeContentFullResponse1;
        
        public getEnvelopeContentFullResponse() {
        }
        
        public getEnvelopeContentFullResponse(przesylkaFullType[] getEnvelopeContentFullResponse1) {
            this.getEnvelopeContentFullResponse1 = getEnvelopeContentFullResponse1;
        }
    }
}

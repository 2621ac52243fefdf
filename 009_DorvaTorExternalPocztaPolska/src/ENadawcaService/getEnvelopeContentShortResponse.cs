namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getEnvelopeContentShortResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getEnvelopeContentShortResponse", Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public przesylkaShortType[] getEnvelopeContentShortResponse1;
        
        public getEnvelopeContentShortResponse() {
        }
        
        public getEnvelopeContentShortResponse(przesylkaShortType[] getEnvelopeContentShortResponse1) {
            this.getEnvelopeContentShortResponse1 = getEnvelopeContentShortResponse1;
        }
    }
}

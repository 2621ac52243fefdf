namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getEnvelopeListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getEnvelopeListResponse", Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public envelopeInfoType[] getEnvelopeListResponse1;
        
        public getEnvelopeListResponse() {
        }
        
        public getEnvelopeListResponse(envelopeInfoType[] getEnvelopeListResponse1) {
            this.getEnvelopeListResponse1 = getEnvelopeListResponse1;
        }
    }
}

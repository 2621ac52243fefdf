namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class sendEnvelopeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="sendEnvelopeResponse", Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public sendEnvelopeResponseType sendEnvelopeResponse1;
        
        public sendEnvelopeResponse() {
        }
        
        public sendEnvelopeResponse(sendEnvelopeResponseType sendEnvelopeResponse1) {
            this.sendEnvelopeResponse1 = sendEnvelopeResponse1;
        }
    }
}

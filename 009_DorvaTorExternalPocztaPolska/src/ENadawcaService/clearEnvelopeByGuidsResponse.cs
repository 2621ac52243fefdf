namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class clearEnvelopeByGuidsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="clearEnvelopeByGuidsResponse", Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public errorType[] clearEnvelopeByGuidsResponse1;
        
        public clearEnvelopeByGuidsResponse() {
        }
        
        public clearEnvelopeByGuidsResponse(errorType[] clearEnvelopeByGuidsResponse1) {
            this.clearEnvelopeByGuidsResponse1 = clearEnvelopeByGuidsResponse1;
        }
    }
}

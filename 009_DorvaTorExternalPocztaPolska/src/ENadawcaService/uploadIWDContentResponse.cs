namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class uploadIWDContentResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="uploadIWDContentResponse", Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public sendEnvelopeResponseType uploadIWDContentResponse1;
        
        public uploadIWDContentResponse() {
        }
        
        public uploadIWDContentResponse(sendEnvelopeResponseType uploadIWDContentResponse1) {
            this.uploadIWDContentResponse1 = uploadIWDContentResponse1;
        }
    }
}

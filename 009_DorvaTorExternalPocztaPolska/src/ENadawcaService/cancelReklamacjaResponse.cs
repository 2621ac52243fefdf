namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class cancelReklamacjaResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="cancelReklamacjaResponse", Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public errorType[] cancelReklamacjaResponse1;
        
        public cancelReklamacjaResponse() {
        }
        
        public cancelReklamacjaResponse(errorType[] cancelReklamacjaResponse1) {
            this.cancelReklamacjaResponse1 = cancelReklamacjaResponse1;
        }
    }
}

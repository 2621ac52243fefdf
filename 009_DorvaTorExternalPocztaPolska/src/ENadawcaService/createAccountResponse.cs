namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class createAccountResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="createAccountResponse", Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public errorType[] createAccountResponse1;
        
        public createAccountResponse() {
        }
        
        public createAccountResponse(errorType[] createAccountResponse1) {
            this.createAccountResponse1 = createAccountResponse1;
        }
    }
}

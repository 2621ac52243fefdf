namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class updateAccountResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="updateAccountResponse", Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public errorType[] updateAccountResponse1;
        
        public updateAccountResponse() {
        }
        
        public updateAccountResponse(errorType[] updateAccountResponse1) {
            this.updateAccountResponse1 = updateAccountResponse1;
        }
    }
}

namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getAccountListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getAccountListResponse", Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public accountType[] getAccountListResponse1;
        
        public getAccountListResponse() {
        }
        
        public getAccountListResponse(accountType[] getAccountListResponse1) {
            this.getAccountListResponse1 = getAccountListResponse1;
        }
    }
}

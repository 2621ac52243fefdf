namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getUbezpieczeniaInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getUbezpieczeniaInfoResponse", Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public ubezpieczeniaInfoType[] getUbezpieczeniaInfoResponse1;
        
        public getUbezpieczeniaInfoResponse() {
        }
        
        public getUbezpieczeniaInfoResponse(ubezpieczeniaInfoType[] getUbezpieczeniaInfoResponse1) {
            this.getUbezpieczeniaInfoResponse1 = getUbezpieczeniaInfoResponse1;
        }
    }
}

namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getLibrariesForLegalDepositsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getLibrariesForLegalDepositsResponse", Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public LibraryForLegalDepositType[] getLibrariesForLegalDepositsResponse1;
        
        public getLibrariesForLegalDepositsResponse() {
        }
        
        public getLibrariesForLegalDepositsResponse(LibraryForLegalDepositType[] getLibrariesForLegalDepositsResponse1) {
            this.getLibrariesForLegalDepositsResponse1 = getLibrariesForLegalDepositsResponse1;
        }
    }
}

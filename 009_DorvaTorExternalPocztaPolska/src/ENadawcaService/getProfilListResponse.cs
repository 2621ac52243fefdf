namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getProfilListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getProfilListResponse", Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public profilType[] getProfilListResponse1;
        
        public getProfilListResponse() {
        }
        
        public getProfilListResponse(profilType[] getProfilListResponse1) {
            this.getProfilListResponse1 = getProfilListResponse1;
        }
    }
}

namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class setJednostkaOrganizacyjnaRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public jednostkaOrganizacyjnaType[] setJednostkaOrganizacyjna;
        
        public setJednostkaOrganizacyjnaRequest() {
        }
        
        public setJednostkaOrganizacyjnaRequest(jednostkaOrganizacyjnaType[] setJednostkaOrganizacyjna) {
            this.setJednostkaOrganizacyjna = setJednostkaOrganizacyjna;
        }
    }
}

namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class updateProfilResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="updateProfilResponse", Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public errorType[] updateProfilResponse1;
        
        public updateProfilResponse() {
        }
        
        public updateProfilResponse(errorType[] updateProfilResponse1) {
            this.updateProfilResponse1 = updateProfilResponse1;
        }
    }
}

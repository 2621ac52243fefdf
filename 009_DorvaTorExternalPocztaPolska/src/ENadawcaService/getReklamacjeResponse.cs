namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getReklamacjeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getReklamacjeResponse", Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public reklamacjaRozpatrzonaType[] getReklamacjeResponse1;
        
        public getReklamacjeResponse() {
        }
        
        public getReklamacjeResponse(reklamacjaRozpatrzonaType[] getReklamacjeResponse1) {
            this.getReklamacjeResponse1 = getReklamacjeResponse1;
        }
    }
}

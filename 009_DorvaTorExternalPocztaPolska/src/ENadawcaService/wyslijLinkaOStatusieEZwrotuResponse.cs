namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class wyslijLinkaOStatusieEZwrotuResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="wyslijLinkaOStatusieEZwrotuResponse", Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public errorType[] wyslijLinkaOStatusieEZwrotuResponse1;
        
        public wyslijLinkaOStatusieEZwrotuResponse() {
        }
        
        public wyslijLinkaOStatusieEZwrotuResponse(errorType[] wyslijLinkaOStatusieEZwrotuResponse1) {
            this.wyslijLinkaOStatusieEZwrotuResponse1 = wyslijLinkaOStatusieEZwrotuResponse1;
        }
    }
}

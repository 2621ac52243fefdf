namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class setStatusZgodyNaEZwrotResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="setStatusZgodyNaEZwrotResponse", Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public errorType[] setStatusZgodyNaEZwrotResponse1;
        
        public setStatusZgodyNaEZwrotResponse() {
        }
        
        public setStatusZgodyNaEZwrotResponse(errorType[] setStatusZgodyNaEZwrotResponse1) {
            this.setStatusZgodyNaEZwrotResponse1 = setStatusZgodyNaEZwrotResponse1;
        }
    }
}

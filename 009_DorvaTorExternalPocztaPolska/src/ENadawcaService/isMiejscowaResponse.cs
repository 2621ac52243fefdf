namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class isMiejscowaResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="isMiejscowaResponse", Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public trasaResponseType[] isMiejscowaResponse1;
        
        public isMiejscowaResponse() {
        }
        
        public isMiejscowaResponse(trasaResponseType[] isMiejscowaResponse1) {
            this.isMiejscowaResponse1 = isMiejscowaResponse1;
        }
    }
}

namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getUrzedyNadaniaResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getUrzedyNadaniaResponse", Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public urzadNadaniaFullType[] getUrzedyNadaniaResponse1;
        
        public getUrzedyNadaniaResponse() {
        }
        
        public getUrzedyNadaniaResponse(urzadNadaniaFullType[] getUrzedyNadaniaResponse1) {
            this.getUrzedyNadaniaResponse1 = getUrzedyNadaniaResponse1;
        }
    }
}

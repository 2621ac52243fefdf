namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class zamowKurieraResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="zamowKurieraResponse", Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public errorType[] zamowKurieraResponse1;
        
        public zamowKurieraResponse() {
        }
        
        public zamowKurieraResponse(errorType[] zamowKurieraResponse1) {
            this.zamowKurieraResponse1 = zamowKurieraResponse1;
        }
    }
}

namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class setAktywnaKartaResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="setAktywnaKartaResponse", Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public errorType[] setAktywnaKartaResponse1;
        
        public setAktywnaKartaResponse() {
        }
        
        public setAktywnaKartaResponse(errorType[] setAktywnaKartaResponse1) {
            this.setAktywnaKartaResponse1 = setAktywnaKartaResponse1;
        }
    }
}

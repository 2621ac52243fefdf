namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getPlacowkiPocztoweResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getPlacowkiPocztoweResponse", Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public placowkaPocztowaType[] getPlacowkiPocztoweResponse1;
        
        public getPlacowkiPocztoweResponse() {
        }
        
        public getPlacowkiPocztoweResponse(placowkaPocztowaType[] getPlacowkiPocztoweResponse1) {
            this.getPlacowkiPocztoweResponse1 = getPlacowkiPocztoweResponse1;
        }
    }
}

namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class updateEnvelopeBuforResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="updateEnvelopeBuforResponse", Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public errorType[] updateEnvelopeBuforResponse1;
        
        public updateEnvelopeBuforResponse() {
        }
        
        public updateEnvelopeBuforResponse(errorType[] updateEnvelopeBuforResponse1) {
            this.updateEnvelopeBuforResponse1 = updateEnvelopeBuforResponse1;
        }
    }
}

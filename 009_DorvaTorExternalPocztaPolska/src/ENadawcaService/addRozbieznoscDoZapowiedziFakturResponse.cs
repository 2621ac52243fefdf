namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class addRozbieznoscDoZapowiedziFakturResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="addRozbieznoscDoZapowiedziFakturResponse", Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public errorType[] addRozbieznoscDoZapowiedziFakturResponse1;
        
        public addRozbieznoscDoZapowiedziFakturResponse() {
        }
        
        public addRozbieznoscDoZapowiedziFakturResponse(errorType[] addRozbieznoscDoZapowiedziFakturResponse1) {
            this.addRozbieznoscDoZapowiedziFakturResponse1 = addRozbieznoscDoZapowiedziFakturResponse1;
        }
    }
}

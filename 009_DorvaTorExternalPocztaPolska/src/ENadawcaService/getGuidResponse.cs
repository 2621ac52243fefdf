namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getGuidResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getGuidResponse", Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public string[] getGuidResponse1;
        
        public getGuidResponse() {
        }
        
        public getGuidResponse(string[] getGuidResponse1) {
            this.getGuidResponse1 = getGuidResponse1;
        }
    }
}

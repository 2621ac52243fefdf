namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class downloadIWDContentResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public downloadIWDContentResponse downloadIWDContentResponse;
        
        public downloadIWDContentResponse1() {
        }
        
        public downloadIWDContentResponse1(downloadIWDContentResponse downloadIWDContentResponse) {
            this.downloadIWDContentResponse = downloadIWDContentResponse;
        }
    }
}

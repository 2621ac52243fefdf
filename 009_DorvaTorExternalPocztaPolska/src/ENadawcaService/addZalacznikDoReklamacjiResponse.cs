namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class addZalacznikDoReklamacjiResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="addZalacznikDoReklamacjiResponse", Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public errorType[] addZalacznikDoReklamacjiResponse1;
        
        public addZalacznikDoReklamacjiResponse() {
        }
        
        public addZalacznikDoReklamacjiResponse(errorType[] addZalacznikDoReklamacjiResponse1) {
            this.addZalacznikDoReklamacjiResponse1 = addZalacznikDoReklamacjiResponse1;
        }
    }
}

namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class changePasswordResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="changePasswordResponse", Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public errorType[] changePasswordResponse1;
        
        public changePasswordResponse() {
        }
        
        public changePasswordResponse(errorType[] changePasswordResponse1) {
            this.changePasswordResponse1 = changePasswordResponse1;
        }
    }
}

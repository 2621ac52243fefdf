namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class createProfilResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="createProfilResponse", Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public errorType[] createProfilResponse1;
        
        public createProfilResponse() {
        }
        
        public createProfilResponse(errorType[] createProfilResponse1) {
            this.createProfilResponse1 = createProfilResponse1;
        }
    }
}

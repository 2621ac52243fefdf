namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class isObszarMiastoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="isObszarMiastoResponse", Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public obszarAdresowyResponseType[] isObszarMiastoResponse1;
        
        public isObszarMiastoResponse() {
        }
        
        public isObszarMiastoResponse(obszarAdresowyResponseType[] isObszarMiastoResponse1) {
            this.isObszarMiastoResponse1 = isObszarMiastoResponse1;
        }
    }
}

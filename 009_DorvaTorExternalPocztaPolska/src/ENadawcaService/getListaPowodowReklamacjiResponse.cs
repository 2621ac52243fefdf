namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getListaPowodowReklamacjiResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getListaPowodowReklamacjiResponse", Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public kategoriePowodowReklamacjiType[] getListaPowodowReklamacjiResponse1;
        
        public getListaPowodowReklamacjiResponse() {
        }
        
        public getListaPowodowReklamacjiResponse(kategoriePowodowReklamacjiType[] getListaPowodowReklamacjiResponse1) {
            this.getListaPowodowReklamacjiResponse1 = getListaPowodowReklamacjiResponse1;
        }
    }
}

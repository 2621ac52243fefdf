namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class deleteParcelContentResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="deleteParcelContentResponse", Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public errorType[] deleteParcelContentResponse1;
        
        public deleteParcelContentResponse() {
        }
        
        public deleteParcelContentResponse(errorType[] deleteParcelContentResponse1) {
            this.deleteParcelContentResponse1 = deleteParcelContentResponse1;
        }
    }
}

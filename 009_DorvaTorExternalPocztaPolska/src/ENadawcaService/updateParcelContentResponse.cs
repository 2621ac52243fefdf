namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class updateParcelContentResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="updateParcelContentResponse", Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public errorType[] updateParcelContentResponse1;
        
        public updateParcelContentResponse() {
        }
        
        public updateParcelContentResponse(errorType[] updateParcelContentResponse1) {
            this.updateParcelContentResponse1 = updateParcelContentResponse1;
        }
    }
}

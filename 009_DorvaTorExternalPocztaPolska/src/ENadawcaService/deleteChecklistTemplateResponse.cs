namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class deleteChecklistTemplateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="deleteChecklistTemplateResponse", Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public errorType[] deleteChecklistTemplateResponse1;
        
        public deleteChecklistTemplateResponse() {
        }
        
        public deleteChecklistTemplateResponse(errorType[] deleteChecklistTemplateResponse1) {
            this.deleteChecklistTemplateResponse1 = deleteChecklistTemplateResponse1;
        }
    }
}

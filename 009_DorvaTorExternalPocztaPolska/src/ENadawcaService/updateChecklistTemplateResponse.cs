namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class updateChecklistTemplateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="updateChecklistTemplateResponse", Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public errorType[] updateChecklistTemplateResponse1;
        
        public updateChecklistTemplateResponse() {
        }
        
        public updateChecklistTemplateResponse(errorType[] updateChecklistTemplateResponse1) {
            this.updateChecklistTemplateResponse1 = updateChecklistTemplateResponse1;
        }
    }
}

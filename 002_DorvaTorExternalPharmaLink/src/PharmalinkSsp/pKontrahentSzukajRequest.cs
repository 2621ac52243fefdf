namespace DorvaTor.External.PharmaLink.PharmalinkSsp {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class pKontrahentSzukajRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pKontrahentSzukaj", Namespace="http://ws.ssp.cestum.com/", Order=0)]
        public pKontrahentSzukajRequestBody Body;
        
        public pKontrahentSzukajRequest() {
        }
        
        public pKontrahentSzukajRequest(pKontrahentSzukajRequestBody Body) {
            this.Body = Body;
        }
    }
}

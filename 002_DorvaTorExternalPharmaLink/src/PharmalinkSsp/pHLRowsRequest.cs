namespace DorvaTor.External.PharmaLink.PharmalinkSsp {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class pHLRowsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pHLRows", Namespace="http://ws.ssp.cestum.com/", Order=0)]
        public pHLRowsRequestBody Body;
        
        public pHLRowsRequest() {
        }
        
        public pHLRowsRequest(pHLRowsRequestBody Body) {
            this.Body = Body;
        }
    }
}

namespace DorvaTor.External.PharmaLink.PharmalinkSsp {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getApiVersionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getApiVersion", Namespace="http://ws.ssp.cestum.com/", Order=0)]
        public getApiVersionRequestBody Body;
        
        public getApiVersionRequest() {
        }
        
        public getApiVersionRequest(getApiVersionRequestBody Body) {
            this.Body = Body;
        }
    }
}

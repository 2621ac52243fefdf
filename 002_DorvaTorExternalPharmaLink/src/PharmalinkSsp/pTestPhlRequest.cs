namespace DorvaTor.External.PharmaLink.PharmalinkSsp {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class pTestPhlRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pTestPhl", Namespace="http://ws.ssp.cestum.com/", Order=0)]
        public pTestPhlRequestBody Body;
        
        public pTestPhlRequest() {
        }
        
        public pTestPhlRequest(pTestPhlRequestBody Body) {
            this.Body = Body;
        }
    }
}

namespace DorvaTor.External.PharmaLink.PharmalinkSsp {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class pListStatus2Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pListStatus2", Namespace="http://ws.ssp.cestum.com/", Order=0)]
        public pListStatus2RequestBody Body;
        
        public pListStatus2Request() {
        }
        
        public pListStatus2Request(pListStatus2RequestBody Body) {
            this.Body = Body;
        }
    }
}

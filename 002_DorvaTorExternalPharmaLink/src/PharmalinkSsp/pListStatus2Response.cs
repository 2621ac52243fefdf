namespace DorvaTor.External.PharmaLink.PharmalinkSsp {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class pListStatus2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pListStatus2Response", Namespace="http://ws.ssp.cestum.com/", Order=0)]
        public pListStatus2ResponseBody Body;
        
        public pListStatus2Response() {
        }
        
        public pListStatus2Response(pListStatus2ResponseBody Body) {
            this.Body = Body;
        }
    }
}

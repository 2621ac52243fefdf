namespace DorvaTor.External.PharmaLink.PharmalinkSsp {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class pListDajWydrukRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pListDajWydruk", Namespace="http://ws.ssp.cestum.com/", Order=0)]
        public pListDajWydrukRequestBody Body;
        
        public pListDajWydrukRequest() {
        }
        
        public pListDajWydrukRequest(pListDajWydrukRequestBody Body) {
            this.Body = Body;
        }
    }
}

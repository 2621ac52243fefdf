namespace DorvaTor.External.Suus.API {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="addOrder", WrapperNamespace="cw", IsWrapped=true)]
    internal class addOrderRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public Auth auth;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public Order order;
        
        public addOrderRequest() {
        }
        
        public addOrderRequest(Auth auth, Order order) {
            this.auth = auth;
            this.order = order;
        }
    }
}

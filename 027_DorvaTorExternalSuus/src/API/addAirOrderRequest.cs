namespace DorvaTor.External.Suus.API {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="addAirOrder", WrapperNamespace="cw", IsWrapped=true)]
    internal class addAirOrderRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public Auth auth;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public AirOrder order;
        
        public addAirOrderRequest() {
        }
        
        public addAirOrderRequest(Auth auth, AirOrder order) {
            this.auth = auth;
            this.order = order;
        }
    }
}

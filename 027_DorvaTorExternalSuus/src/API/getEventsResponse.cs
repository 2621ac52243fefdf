namespace DorvaTor.External.Suus.API {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getEventsResponse", WrapperNamespace="cw", IsWrapped=true)]
    internal class getEventsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public ReturnInfo result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public ShipmentsResult[] shipments;
        
        public getEventsResponse() {
        }
        
        public getEventsResponse(ReturnInfo result, ShipmentsResult[] shipments) {
            this.result = result;
            this.shipments = shipments;
        }
    }
}

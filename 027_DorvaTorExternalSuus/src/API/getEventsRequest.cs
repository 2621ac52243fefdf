namespace DorvaTor.External.Suus.API {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getEvents", WrapperNamespace="cw", IsWrapped=true)]
    internal class getEventsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public Auth auth;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public Shipment[] shipments;
        
        public getEventsRequest() {
        }
        
        public getEventsRequest(Auth auth, Shipment[] shipments) {
            this.auth = auth;
            this.shipments = shipments;
        }
    }
}

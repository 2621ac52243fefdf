namespace DorvaTor.External.Suus.API {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="addOrderResponse", WrapperNamespace="cw", IsWrapped=true)]
    internal class addOrderResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public ReturnInfo result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public ErrorCodesResult[] errorCodes;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string shipmentNo;
        
        public addOrderResponse() {
        }
        
        public addOrderResponse(ReturnInfo result, ErrorCodesResult[] errorCodes, string shipmentNo) {
            this.result = result;
            this.errorCodes = errorCodes;
            this.shipmentNo = shipmentNo;
        }
    }
}

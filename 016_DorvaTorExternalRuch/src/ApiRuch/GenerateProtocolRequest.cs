namespace DorvaTor.External.Ruch.ApiRuch {
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateProtocol", WrapperNamespace="https://91.242.220.103/WebServicePwR", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal class GenerateProtocolRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=0)]
        public string PartnerID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=1)]
        public string PartnerKey;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=2)]
        public ulong[] parcels;
        
        public GenerateProtocolRequest() {
        }
        
        public GenerateProtocolRequest(string PartnerID, string PartnerKey, ulong[] parcels) {
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
            this.parcels = parcels;
        }
    }
}

namespace DorvaTor.External.Ruch.ApiRuchTest {
    using System.Diagnostics;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CallPickup", WrapperNamespace="https://91.242.220.103/WebServicePwR", IsWrapped=true)]
    internal partial class CallPickupRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=0)]
        public string partnerId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=1)]
        public string partnerKey;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=2)]
        public string[] packList;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=3)]
        public System.DateTime readyDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=4)]
        public System.DateTime pickupDate;
        
        public CallPickupRequest() {
        }
        
        public CallPickupRequest(string partnerId, string partnerKey, string[] packList, System.DateTime readyDate, System.DateTime pickupDate) {
            this.partnerId = partnerId;
            this.partnerKey = partnerKey;
            this.packList = packList;
            this.readyDate = readyDate;
            this.pickupDate = pickupDate;
        }
    }
}

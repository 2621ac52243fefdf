namespace DorvaTor.External.Ruch.ApiRuchTest {
    using System.Diagnostics;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CustomerGetPackagesToBeReturned", WrapperNamespace="https://91.242.220.103/WebServicePwR", IsWrapped=true)]
    internal partial class CustomerGetPackagesToBeReturnedRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=0)]
        public string PartnerID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=1)]
        public string PartnerKey;
        
        public CustomerGetPackagesToBeReturnedRequest() {
        }
        
        public CustomerGetPackagesToBeReturnedRequest(string PartnerID, string PartnerKey) {
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
        }
    }
}

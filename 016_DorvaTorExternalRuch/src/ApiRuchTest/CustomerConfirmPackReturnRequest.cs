namespace DorvaTor.External.Ruch.ApiRuchTest {
    using System.Diagnostics;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CustomerConfirmPackReturn", WrapperNamespace="https://91.242.220.103/WebServicePwR", IsWrapped=true)]
    internal partial class CustomerConfirmPackReturnRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=0)]
        public string PartnerID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=1)]
        public string PartnerKey;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=2)]
        public string PackCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=3)]
        public string ScanPerson;
        
        public CustomerConfirmPackReturnRequest() {
        }
        
        public CustomerConfirmPackReturnRequest(string PartnerID, string PartnerKey, string PackCode, string ScanPerson) {
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
            this.PackCode = PackCode;
            this.ScanPerson = ScanPerson;
        }
    }
}

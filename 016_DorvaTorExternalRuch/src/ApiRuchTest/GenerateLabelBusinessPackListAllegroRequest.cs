namespace DorvaTor.External.Ruch.ApiRuchTest {
    using System.Diagnostics;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateLabelBusinessPackListAllegro", WrapperNamespace="https://91.242.220.103/WebServicePwR", IsWrapped=true)]
    internal partial class GenerateLabelBusinessPackListAllegroRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=0)]
        public string PartnerID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=1)]
        public string PartnerKey;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=2)]
        public string AutoDestinationChange;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=3)]
        public FormatPliku3 Format;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=4)]
        public BusinessPackAllegro[] BusinessPackList;
        
        public GenerateLabelBusinessPackListAllegroRequest() {
        }
        
        public GenerateLabelBusinessPackListAllegroRequest(string PartnerID, string PartnerKey, string AutoDestinationChange, FormatPliku3 Format, BusinessPackAllegro[] BusinessPackList) {
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
            this.AutoDestinationChange = AutoDestinationChange;
            this.Format = Format;
            this.BusinessPackList = BusinessPackList;
        }
    }
}

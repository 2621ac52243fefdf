namespace DorvaTor.External.Ruch.ApiRuch {
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetGeneratedParcels", WrapperNamespace="https://91.242.220.103/WebServicePwR", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal class GetGeneratedParcelsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=0)]
        public string PartnerID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=1)]
        public string PartnerKey;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=2)]
        public System.DateTime dateFrom;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=3)]
        public System.DateTime dateTo;
        
        public GetGeneratedParcelsRequest() {
        }
        
        public GetGeneratedParcelsRequest(string PartnerID, string PartnerKey, System.DateTime dateFrom, System.DateTime dateTo) {
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
            this.dateFrom = dateFrom;
            this.dateTo = dateTo;
        }
    }
}

namespace DorvaTor.External.Ruch.ApiRuch {
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetGeneratedParcelsResponse", WrapperNamespace="https://91.242.220.103/WebServicePwR", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal class GetGeneratedParcelsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=0)]
        public System.Data.DataSet GetGeneratedParcelsResult;
        
        public GetGeneratedParcelsResponse() {
        }
        
        public GetGeneratedParcelsResponse(System.Data.DataSet GetGeneratedParcelsResult) {
            this.GetGeneratedParcelsResult = GetGeneratedParcelsResult;
        }
    }
}

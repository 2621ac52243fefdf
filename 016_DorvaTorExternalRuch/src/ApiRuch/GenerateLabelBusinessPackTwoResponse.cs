namespace DorvaTor.External.Ruch.ApiRuch {
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateLabelBusinessPackTwoResponse", WrapperNamespace="https://91.242.220.103/WebServicePwR", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal class GenerateLabelBusinessPackTwoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=0)]
        public System.Data.DataSet GenerateLabelBusinessPackTwoResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] LabelData;
        
        public GenerateLabelBusinessPackTwoResponse() {
        }
        
        public GenerateLabelBusinessPackTwoResponse(System.Data.DataSet GenerateLabelBusinessPackTwoResult, byte[] LabelData) {
            this.GenerateLabelBusinessPackTwoResult = GenerateLabelBusinessPackTwoResult;
            this.LabelData = LabelData;
        }
    }
}

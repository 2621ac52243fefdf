namespace DorvaTor.External.Ruch.ApiRuch {
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateProtocolResponse", WrapperNamespace="https://91.242.220.103/WebServicePwR", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal class GenerateProtocolResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=0)]
        public System.Data.DataSet GenerateProtocolResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] LabelData;
        
        public GenerateProtocolResponse() {
        }
        
        public GenerateProtocolResponse(System.Data.DataSet GenerateProtocolResult, byte[] LabelData) {
            this.GenerateProtocolResult = GenerateProtocolResult;
            this.LabelData = LabelData;
        }
    }
}

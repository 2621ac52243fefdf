namespace DorvaTor.External.Ruch.ApiRuchTest {
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateLabelBusinessPackListAllegroResponse", WrapperNamespace="https://91.242.220.103/WebServicePwR", IsWrapped=true)]
    internal partial class GenerateLabelBusinessPackListAllegroResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=0)]
        public System.Data.DataSet GenerateLabelBusinessPackListAllegroResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] LabelData;
        
        public GenerateLabelBusinessPackListAllegroResponse() {
        }
        
        public GenerateLabelBusinessPackListAllegroResponse(System.Data.DataSet GenerateLabelBusinessPackListAllegroResult, byte[] LabelData) {
            this.GenerateLabelBusinessPackListAllegroResult = GenerateLabelBusinessPackListAllegroResult;
            this.LabelData = LabelData;
        }
    }
}

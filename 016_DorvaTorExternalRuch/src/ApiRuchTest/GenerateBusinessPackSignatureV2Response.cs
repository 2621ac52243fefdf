namespace DorvaTor.External.Ruch.ApiRuchTest
{
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateBusinessPackSignatureV2Response", WrapperNamespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", IsWrapped=true)]
    public partial class GenerateBusinessPackSignatureV2Response
    {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=0)]
        public System.Data.DataSet GenerateBusinessPackSignatureV2Result;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] LabelData;
        
        /// <remarks/>
        public GenerateBusinessPackSignatureV2Response()
        {
        }
        
        /// <remarks/>
        public GenerateBusinessPackSignatureV2Response(System.Data.DataSet GenerateBusinessPackSignatureV2Result, byte[] LabelData)
        {
            this.GenerateBusinessPackSignatureV2Result = GenerateBusinessPackSignatureV2Result;
            this.LabelData = LabelData;
        }
    }
}

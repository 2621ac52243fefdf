namespace DorvaTor.External.Ruch.ApiRuchTest
{
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ManualSignature", WrapperNamespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", IsWrapped=true)]
    public partial class ManualSignatureRequest
    {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=0)]
        public string PartnerID;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=1)]
        public string PartnerKey;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=2)]
        public string SignaturePDFNumber;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] SignaturePDF;
        
        /// <remarks/>
        public ManualSignatureRequest()
        {
        }
        
        /// <remarks/>
        public ManualSignatureRequest(string PartnerID, string PartnerKey, string SignaturePDFNumber, byte[] SignaturePDF)
        {
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
            this.SignaturePDFNumber = SignaturePDFNumber;
            this.SignaturePDF = SignaturePDF;
        }
    }
}

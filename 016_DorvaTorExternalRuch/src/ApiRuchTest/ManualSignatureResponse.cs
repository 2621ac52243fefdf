namespace DorvaTor.External.Ruch.ApiRuchTest
{
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ManualSignatureResponse", WrapperNamespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", IsWrapped=true)]
    public partial class ManualSignatureResponse
    {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://api-test.paczkawruchu.pl/WebServicePwRTest", Order=0)]
        public System.Data.DataSet ManualSignatureResult;
        
        /// <remarks/>
        public ManualSignatureResponse()
        {
        }
        
        /// <remarks/>
        public ManualSignatureResponse(System.Data.DataSet ManualSignatureResult)
        {
            this.ManualSignatureResult = ManualSignatureResult;
        }
    }
}

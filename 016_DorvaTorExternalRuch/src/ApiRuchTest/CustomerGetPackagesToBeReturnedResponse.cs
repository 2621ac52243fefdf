namespace DorvaTor.External.Ruch.ApiRuchTest {
    using System.Diagnostics;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CustomerGetPackagesToBeReturnedResponse", WrapperNamespace="https://91.242.220.103/WebServicePwR", IsWrapped=true)]
    internal partial class CustomerGetPackagesToBeReturnedResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=0)]
        public PwrResponseOfListOfPackagesToBeReturned CustomerGetPackagesToBeReturnedResult;
        
        public CustomerGetPackagesToBeReturnedResponse() {
        }
        
        public CustomerGetPackagesToBeReturnedResponse(PwrResponseOfListOfPackagesToBeReturned CustomerGetPackagesToBeReturnedResult) {
            this.CustomerGetPackagesToBeReturnedResult = CustomerGetPackagesToBeReturnedResult;
        }
    }
}

namespace DorvaTor.External.Packeta.ApiSoap {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="isLiftagoAvailable", WrapperNamespace="http://www.zasilkovna.cz/api/soap.wsdl", IsWrapped=true)]
    public class isLiftagoAvailableRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zasilkovna.cz/api/soap.wsdl", Order=0)]
        public string apiPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zasilkovna.cz/api/soap.wsdl", Order=1)]
        public IsLiftagoAvailable addresses;
    }
}

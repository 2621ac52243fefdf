namespace DorvaTor.External.Dhl.ParcelShopApi {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getNearestServicepointsCODResponse", WrapperNamespace="https://dhl24.com.pl/servicepoint/provider/service.html?ws=1", IsWrapped=true)]
    public partial class getNearestServicepointsCODResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public ServicePointStructure[] getNearestServicepointsCODResult;
    }
}

namespace DorvaTor.External.Dhl.ParcelShopApiTest {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getNearestTerminalServicepoints", WrapperNamespace="https://sandbox.dhl24.com.pl/servicepoint/provider/service.html?ws=1", IsWrapped=true)]
    public partial class getNearestTerminalServicepointsRequest {
    }
}

namespace DorvaTor.External.Dhl.WebApiTest {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="deleteShipmentResponse", WrapperNamespace="https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1", IsWrapped=true)]
    public partial class deleteShipmentResponse1 {
    }
}

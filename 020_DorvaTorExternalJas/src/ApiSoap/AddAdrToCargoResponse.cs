namespace DorvaTor.External.Jas.ApiSoap
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal partial class AddAdrToCargoResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AddAdrToCargoResponse", Namespace="http://web.jasfgb.com.pl/", Order=0)]
        public AddAdrToCargoResponseBody Body;
    }
}

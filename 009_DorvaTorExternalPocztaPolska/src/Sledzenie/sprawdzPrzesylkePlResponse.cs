namespace DorvaTor.External.PocztaPolska.Sledzenie {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="sprawdzPrzesylkePlResponse", WrapperNamespace="http://sledzenie.pocztapolska.pl", IsWrapped=true)]
    internal partial class sprawdzPrzesylkePlResponse {
        
        public sprawdzPrzesylkePlResponse() {
        }
    }
}

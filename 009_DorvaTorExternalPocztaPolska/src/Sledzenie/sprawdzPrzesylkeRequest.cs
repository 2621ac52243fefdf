namespace DorvaTor.External.PocztaPolska.Sledzenie {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="sprawdzPrzesylke", WrapperNamespace="http://sledzenie.pocztapolska.pl", IsWrapped=true)]
    internal partial class sprawdzPrzesylkeRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://sledzenie.pocztapolska.pl", Order=0)]
        public string numer;
        
        public sprawdzPrzesylkeRequest() {
        }
        
        public sprawdzPrzesylkeRequest(string numer) {
            this.numer = numer;
        }
    }
}

namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getZapowiedziFakturResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getZapowiedziFakturResponse", Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public byte[][] getZapowiedziFakturResponse1;
        
        public getZapowiedziFakturResponse() {
        }
        
        public getZapowiedziFakturResponse(byte[][] getZapowiedziFakturResponse1) {
            this.getZapowiedziFakturResponse1 = getZapowiedziFakturResponse1;
        }
    }
}

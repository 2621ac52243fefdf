namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getFirmowaPocztaBookResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public getFirmowaPocztaBookResponse getFirmowaPocztaBookResponse;
        
        public getFirmowaPocztaBookResponse1() {
        }
        
        public getFirmowaPocztaBookResponse1(getFirmowaPocztaBookResponse getFirmowaPocztaBookResponse) {
            this.getFirmowaPocztaBookResponse = getFirmowaPocztaBookResponse;
        }
    }
}
